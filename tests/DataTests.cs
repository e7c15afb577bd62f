/*
 * Checks the data layer against the test database: settings through Config and DB, encrypted
 * settings, the chord, scale and formula lists the pages bind to, score counts by area and time
 * span, and stored queries. Raw SQL through Sql sets up cases the API cannot reach, such as a
 * dropped table or a score dated in the past.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using SyriLio.Core;
using SyriLio.Data;
using Xunit;

namespace DalvaLix.Tests
{
    public class DataTests : TestDatabase
    {
        [Fact]
        public void SettingsAreReadAndWritten()
        {
            // Before anything is written, the root note reads as C4.
            Assert.Equal(new Note(Key.C, 4), Config.GetRootNote());
            Config.SetRootNote(new Note(Key.FS, 3));
            Config.SetNumberOfQuestions(4);
            Config.SetDirection(Direction.Both);
            // A key that did not exist before is written and read back.
            DB.SetConfig("NEWKEY", "new");
            Assert.Equal(new Note(Key.FS, 3), Config.GetRootNote());
            Assert.Equal(4, Config.GetNumberOfQuestions());
            Assert.Equal(Direction.Both, Config.GetDirection());
            Assert.Equal("new", DB.GetConfig("NEWKEY"));
        }

        [Fact]
        public void AMissingSettingOrAFailedReadGivesAnEmptyValue()
        {
            Assert.Equal("", DB.GetConfig("NOSUCHKEY"));
            Sql("DROP TABLE Config");
            // Reading from a dropped Config table gives an empty string, not an exception.
            Assert.Equal("", DB.GetConfig("Scale"));
        }

        [Fact]
        public void EncryptedSettingsAreStoredEncryptedAndReadBack()
        {
            DB.SetConfig("SERIAL", "1234-ABCD", true);
            // The stored value differs from the plain text; only the encrypted read restores it,
            // and an empty value comes back empty.
            Assert.NotEqual("1234-ABCD", DB.GetConfig("SERIAL"));
            Assert.Equal("1234-ABCD", DB.GetConfig("SERIAL", true));
            DB.SetConfig("SERIAL", "", true);
            Assert.Equal("", DB.GetConfig("SERIAL", true));
        }

        [Fact]
        public void ChordsScalesAndFormulasAreReadAsThePagesUseThem()
        {
            ButtonListData major = (ButtonListData)DB.GetChords()[0];
            Assert.Equal(new[] { "Major", "Major", "Maj" }, new[] { major.Text, major.ToolTip, major.ShortName });
            Assert.Equal(7, DB.GetChords().Count);
            Assert.Equal(8, DB.GetScales().Count);
            // The combo list starts with an entry whose value is empty, ahead of the 8 scales,
            // hence 9 entries.
            DictionaryEntry none = (DictionaryEntry)DB.GetScalesCmb()[0];
            Assert.Equal("", none.Value);
            Assert.Equal(9, DB.GetScalesCmb().Count);
            Assert.Equal(7, DB.GetFormulas(FormulaType.Chord).Count);

            Formula dom7 = DB.GetFormula(FormulaType.Chord, "Dom7");
            Assert.Equal("Dominant Seventh", dom7.LongName);
            // A formula enumerates its intervals in order, root first.
            Assert.Equal(new object[] { Interval.Unison, Interval.MajorThird, Interval.PerfectFifth, Interval.MinorSeventh },
                new ArrayList(dom7).ToArray());
            // A short name of the other type matches nothing.
            Assert.Empty(DB.GetFormula(FormulaType.Scale, "Dom7"));
            // Twelve keys, one per pitch class.
            Assert.Equal(12, DB.GetKeys().Count);
        }

        [Fact]
        public void ScoresAreCountedBySummaryAndPerArea()
        {
            // Each SetScore records one answered question with the number of guesses it took.
            DB.SetScore("IntervalMelodic", Interval.PerfectFifth, 1);
            DB.SetScore("IntervalMelodic", Interval.PerfectFifth, 2);
            DB.SetScore("IntervalHarmonic", Interval.Octave, 1);
            DB.SetScore("Chord", "Min", 1);
            DB.SetScore("Scale", "Dorian", 3);
            // Two years old: counted for all time only.
            Sql("INSERT INTO Score (Area, Guesses, Interval, EnteredOn) VALUES ('Chord', '1', 'Min', datetime('now', '-2 years'))");

            double[,] today = DB.GetSummary(TimeSegment.ThisDay);
            // Rows are melodic, harmonic, chord and scale; column 0 counts answers on the first
            // guess, column 1 later ones: melodic guesses 1 and 2 give {1,1}, Dorian's 3 gives
            // {0,1}.
            Assert.Equal(new double[,] { { 1, 1 }, { 1, 0 }, { 1, 0 }, { 0, 1 } }, today);
            Assert.Equal(today, DB.GetSummary(TimeSegment.ThisMonth));
            Assert.Equal(today, DB.GetSummary(TimeSegment.ThisYear));
            // All time adds the two-year-old Min row, so chord first-guess answers become 2.
            Assert.Equal(2, DB.GetSummary(TimeSegment.AllTime)[2, 0]);
            Assert.Equal(4, DB.GetAxisSummary().Count);

            StringCollection intervals = DB.GetAxisInterval();
            Assert.Equal("PerfectFifth", intervals[7]);
            // Thirteen intervals, Unison to Octave, with PerfectFifth at index 7 and Octave at 12.
            Assert.Equal(13, intervals.Count);
            double[,] melodic = DB.GetIntervalMelodicScore();
            Assert.Equal(new double[] { 1, 1 }, new[] { melodic[7, 0], melodic[7, 1] });
            Assert.Equal(1, DB.GetIntervalHarmonicScore()[12, 0]);

            int min = DB.GetAxisChord().IndexOf("Min");
            // Both Min rows, today's and the old one, were first-guess answers.
            Assert.Equal(2, DB.GetChordScore()[min, 0]);
            int dorian = DB.GetAxisScale().IndexOf("Dorian");
            Assert.Equal(new double[] { 0, 1 }, new[] { DB.GetScaleScore()[dorian, 0], DB.GetScaleScore()[dorian, 1] });
        }

        [Fact]
        public void StoredQueriesAreListedAndRun()
        {
            // The only area listed is Score.
            Assert.Equal(new ArrayList { "Score" }, DB.GetAreaDDL());
            ValueDisplayItem stored = (ValueDisplayItem)DB.GetQueryDDL("Score")[0];
            Assert.Equal("Answers by number of guesses", stored.Display);
            DB.SetScore("Chord", "Maj", 1);
            DB.SetScore("Chord", "Min", 1);
            DB.SetScore("Chord", "Dim", 3);

            string sql = (string)Sql("SELECT Sql FROM Query WHERE ID = " + stored.Value);
            // Result rows pair a guess count with how many answers took it: Maj and Min at 1 guess
            // give {1,2}, Dim at 3 gives {3,1}.
            Assert.Equal(new double[,] { { 1, 2 }, { 3, 1 } }, DB.GetQueryResult(new Query(sql)));
        }
    }
}
