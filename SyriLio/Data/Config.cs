/*
 * Turns the stored configuration strings from DB.GetConfig into typed values and writes them back
 * through DB.SetConfig. Numbers are stored as decimal text and read with Int32.Parse, enums by
 * member name and read with Enum.Parse, and the root note is split across two entries. A key
 * missing from the Config table comes back as "", so the numeric and enum getters throw instead of
 * returning a default.
 */
using System;
using SyriLio.Core;

namespace SyriLio.Data
{
	public static class Config
	{
		/// <summary>
		/// Rebuilds the note from two entries, RootNoteOctave and RootNoteKey. Both must already be
		/// stored, for example by SetRootNote.
		/// </summary>
		public static Note GetRootNote()
		{
			Int32 octave = Int32.Parse(DB.GetConfig("RootNoteOctave"));
			Key key = (Key) Enum.Parse(typeof(Key), DB.GetConfig("RootNoteKey"));

			Note rootNote = new Note(key, octave);
			return rootNote;
		}

		public static void SetRootNote(Note note)
		{
			String octave = note.Octave.ToString();
			// Pitch is stored by its enum name, so GetRootNote's Enum.Parse(typeof(Key), ...)
			// reads the same value back.
			String key = note.Pitch.ToString();

			DB.SetConfig("RootNoteOctave", octave);
			DB.SetConfig("RootNoteKey", key);
		}

		public static Int32 GetSemitones()
		{
			Int32 semitones = Int32.Parse(DB.GetConfig("Semitones"));
			return semitones;
		}

		public static void SetSemitones(Int32 semitones)
		{
			DB.SetConfig("Semitones", semitones.ToString());
		}

		public static Int32 GetNotes()
		{
			Int32 notes = Int32.Parse(DB.GetConfig("Notes"));
			return notes;
		}

		public static void SetNotes(Int32 notes)
		{
			DB.SetConfig("Notes", notes.ToString());
		}

		public static String GetScale()
		{
			String scale = DB.GetConfig("Scale");
			return scale;
		}

		public static void SetScale(String scale)
		{
			DB.SetConfig("Scale", scale);
		}

		public static Direction GetDirection()
		{
			String directionText = DB.GetConfig("Direction");
			// Enum.Parse matches names case-sensitively here, and it also accepts a numeric
			// string.
			Direction direction = (Direction) Enum.Parse(typeof(Direction), directionText);
			return direction;
		}

		public static void SetDirection(Direction direction)
		{
			DB.SetConfig("Direction", direction.ToString());
		}

		public static Int32 GetNoteLength()
		{
			Int32 noteLength = Int32.Parse(DB.GetConfig("NoteLength"));
			return noteLength;
		}

		public static void SetNoteLength(Int32 noteLength)
		{
			DB.SetConfig("NoteLength", noteLength.ToString());
		}

		public static Int32 GetChordLength()
		{
			Int32 chordLength = Int32.Parse(DB.GetConfig("ChordLength"));
			return chordLength;
		}

		public static void SetChordLength(Int32 chordLength)
		{
			DB.SetConfig("ChordLength", chordLength.ToString());
		}

		public static Int32 GetNumberOfQuestions()
		{
			Int32 numberOfQuestions = Int32.Parse(DB.GetConfig("NumberOfQuestions"));
			return numberOfQuestions;
		}

		public static void SetNumberOfQuestions(Int32 numberOfQuestions)
		{
			DB.SetConfig("NumberOfQuestions", numberOfQuestions.ToString());
		}
	}
}
