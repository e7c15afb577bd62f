/*
 * Checks the note arithmetic and collections: transposition across octave boundaries, chords and
 * scales built from formulas read through DB, NoteCollection equality that depends on order and
 * Harmonic, and interval names in words from IntervalFormatInfo.
 */
using System;
using SyriLio.Core;
using SyriLio.Data;
using Xunit;

namespace DalvaLix.Tests
{
    public class CoreTests : TestDatabase
    {
        [Fact]
        public void TranspositionCrossesOctaves()
        {
            Note c4 = new Note(Key.C, 4);
            Assert.Equal(new Note(Key.B, 3), c4.TransposeDown(Interval.MinorSecond));
            Assert.Equal(c4, new Note(Key.B, 3).TransposeUp(1));
            Assert.Equal(new Note(Key.C, 5), c4.TransposeUp(Interval.Octave));
            // C0 is semitone 0; down 3 gives -3, FromSemitone floors -3 / 12.0 to octave -1 and
            // leaves remainder 9, which the test expects to be A.
            Assert.Equal(new Note(Key.A, -1), new Note(Key.C, 0).TransposeDown(3));
            Assert.Equal(c4, c4.TransposeDown(Interval.Unison));
            Assert.NotEqual(c4, new Note(Key.C, 5));
        }

        [Fact]
        public void ChordsSoundTogetherAndScalesInTurn()
        {
            Chord chord = new Chord(new Note(Key.A, 3), DB.GetFormula(FormulaType.Chord, "Maj"));
            // A chord's notes are Harmonic and are named from the root pitch and the formula's
            // long name.
            Assert.Equal("A3 CS4 E4", chord.Notes.ToString());
            Assert.True(chord.Notes.Harmonic);
            Assert.Equal("A Major", chord.Notes.Name);
            Assert.Equal("Maj", chord.Formula.ShortName);

            Scale scale = new Scale(new Note(Key.D, 4), DB.GetFormula(FormulaType.Scale, "PentMin"));
            // PentMin gives six notes, the last an octave above the root, and they sound in turn.
            Assert.Equal("D4 F4 G4 A4 C5 D5", scale.Notes.ToString());
            Assert.False(scale.Notes.Harmonic);
            Assert.Equal("D Minor Pentatonic", scale.Notes.Name);
        }

        [Fact]
        public void NoteCollectionsAreEqualOnlyWithTheSameNotesInOrderAndTheSameHarmonic()
        {
            NoteCollection guess = Notes(false, Key.C, Key.E);
            Assert.True(guess.Equals(Notes(false, Key.C, Key.E)));
            // Reversed notes fail because Equals compares position by position; a different
            // Harmonic or count fails before the loop.
            Assert.False(guess.Equals(Notes(false, Key.E, Key.C)));
            Assert.False(guess.Equals(Notes(true, Key.C, Key.E)));
            Assert.False(guess.Equals(Notes(false, Key.C)));
            Assert.True(guess.Contains(new Note(Key.E, 4)));
        }

        [Fact]
        public void IntervalsAreNamedInWords()
        {
            // With IntervalFormatInfo, "{0:d}" names a semitone count in words, whether given as
            // an int or an Interval.
            Assert.Equal("Perfect Fifth", String.Format(new IntervalFormatInfo(), "{0:d}", 7));
            Assert.Equal("Minor Seventh", String.Format(new IntervalFormatInfo(), "{0:d}", Interval.MinorSeventh));
        }

        /// <summary>
        /// Builds notes in octave 4 and sets Harmonic after adding them.
        /// </summary>
        private static NoteCollection Notes(bool harmonic, params Key[] keys)
        {
            NoteCollection notes = new NoteCollection();
            foreach (Key k in keys)
            {
                notes.Add(new Note(k, 4));
            }
            notes.Harmonic = harmonic;
            return notes;
        }
    }
}
