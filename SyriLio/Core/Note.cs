using System;

namespace SyriLio.Core
{
	/// <summary>
	/// A pitch in a given octave. Two notes are equal when pitch and octave are.
	/// </summary>
	public class Note
	{
		private Key pitch;
		private Int32 octave;

		public Note(Key pitch, Int32 octave)
		{
			this.pitch = pitch;
			this.octave = octave;
		}

		public Key Pitch
		{
			get { return pitch; }
		}

		public Int32 Octave
		{
			get { return octave; }
		}

		/// <summary>
		/// Semitones counted from C of octave 0.
		/// </summary>
		public Int32 Semitone
		{
			get { return octave * 12 + (Int32) pitch; }
		}

		/// <summary>
		/// E.g. B3 up by a minor second gives C4.
		/// </summary>
		public Note TransposeUp(Int32 semitones)
		{
			return FromSemitone(Semitone + semitones);
		}

		public Note TransposeUp(Interval interval)
		{
			return TransposeUp((Int32) interval);
		}

		public Note TransposeDown(Int32 semitones)
		{
			return FromSemitone(Semitone - semitones);
		}

		public Note TransposeDown(Interval interval)
		{
			return TransposeDown((Int32) interval);
		}

		private static Note FromSemitone(Int32 semitone)
		{
			Int32 octave = (Int32) Math.Floor(semitone / 12.0);
			return new Note((Key) (semitone - octave * 12), octave);
		}

		public override bool Equals(object obj)
		{
			Note other = obj as Note;
			return other != null && other.pitch == pitch && other.octave == octave;
		}

		public override int GetHashCode()
		{
			return Semitone;
		}

		public override String ToString()
		{
			return pitch.ToString() + octave;
		}
	}
}
