/*
 * Runs the program's jobs end to end through a shown MainForm: page switching, interval, chord and
 * scale quizzes answered by mouse and by key, daily training, score charts, options, help,
 * purchase, serial entry and the trial period. Helpers read the form's parts by field name through
 * Ui.Field and work out the right answer from a page's Answer, so a test can answer right or wrong
 * on purpose. Played notes come from Ui.Played as on and off pairs of MIDI numbers, each Semitone
 * plus 12. Each test calls Start before using main.
 */
using System;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using DalvaLix.Subforms;
using SyriLio.Controls;
using SyriLio.Core;
using SyriLio.Data;
using Xunit;
using GraphPane = ZedGraph.GraphPane;
using ZedGraphControl = ZedGraph.ZedGraphControl;

namespace DalvaLix.Tests
{
    /// <summary>
    /// The jobs of the program, each through MainForm as Program.Main starts it.
    /// </summary>
    public class ProgramTests : TestDatabase, IDisposable
    {
        /// <summary>
        /// Set by Start; stays null when a test never starts the program.
        /// </summary>
        private MainForm main;

        public ProgramTests()
        {
            // xUnit builds one instance per test, so every test begins with note and chord lengths
            // of 1.
            Config.SetNoteLength(1);
            Config.SetChordLength(1);
        }

        public void Dispose()
        {
            // Tests that never called Start leave nothing to dispose.
            if (main != null)
            {
                main.Dispose();
            }
        }

        private MainForm Start()
        {
            main = new MainForm();
            main.Show();
            return main;
        }

        private T Part<T>(string name)
        {
            // Parts that the form has not created read as null, which the expired-trial test
            // relies on.
            return Ui.Field<T>(main, name);
        }

        private static void Click(object owner, string button)
        {
            // Clicks a named button field of any form or page.
            Ui.Field<KryptonButton>(owner, button).PerformClick();
        }

        /// <summary>
        /// The name of the button that answers the page's current question.
        /// </summary>
        private static string RightAnswer(QuestionForm page)
        {
            // Tries each button's formula on the configured root; Equals also compares Harmonic,
            // so the notes must be built as a chord or a scale to match the page.
            if (page is frmChord || page is frmScale)
            {
                ButtonList list = Ui.Field<ButtonList>(page, "buttonList1");
                foreach (string id in list.ButtonIDs)
                {
                    Formula f = DB.GetFormula(list.dataType, id);
                    NoteCollection notes = page is frmChord ? new Chord(Config.GetRootNote(), f).Notes : new Scale(Config.GetRootNote(), f).Notes;
                    if (notes.Equals(page.Answer))
                    {
                        return id;
                    }
                }
                // No button's notes equal the page's answer.
                throw new InvalidOperationException("no button answers " + page.Answer);
            }
            // Answer holds two notes; D3 then C3 gives -2, so Below is checked and the name is btn
            // plus the Interval name for 2. Checking Below is a side effect the caller needs
            // before clicking.
            int semitones = page.Answer[1].Semitone - page.Answer[0].Semitone;
            Ui.Field<IntervalView>(page, "intervalView1").btnBelow.Checked = semitones < 0;
            return "btn" + (Interval)Math.Abs(semitones);
        }

        private static Control Choice(QuestionForm page, string name)
        {
            // Answer buttons are children of the button list or of the interval view.
            string list = page is frmChord || page is frmScale ? "buttonList1" : "intervalView1";
            return Ui.Field<Control>(page, list).Controls[name];
        }

        private static void AnswerRight(QuestionForm page)
        {
            // Start sets Answer, which RightAnswer reads.
            Click(page, "btnStart");
            ((KryptonButton)Choice(page, RightAnswer(page))).PerformClick();
        }

        [Fact]
        public void StartsOnTheStartPageWithTheTrialDaysLeft()
        {
            Start();
            // With no valid serial the title marks the trial, which starts with 15 days.
            Assert.Equal("DalvaLix 1.0 - Trial Version", main.Text);
            Assert.Equal("15 Trial days left", Part<Label>("lblDaysLeft").Text);
            Assert.True(Part<frmStart>("start").Visible);
            Assert.True(Part<ToolStripButton>("tsbStart").Checked);
            // The first start writes the install date.
            Assert.NotEqual("", DB.GetConfig("INSTALLDATE"));
        }

        [Fact]
        public void MenuAndKeysSwitchPagesWithOneButtonChecked()
        {
            Start();
            string[] buttons = { "tsbStart", "tsbIntervalMelodic", "tsbIntervalHarmonic", "tsbChord", "tsbScale", "tsbScore", "tsbOptions" };
            string[] pages = { "start", "intervalMelodic", "intervalHarmonic", "chord", "scale", "score", "option" };
            for (int i = 0; i < buttons.Length; i++)
            {
                // Clicking the button three places ahead first makes key D1 + i always move from
                // another page; afterwards exactly one button is checked and one page shown.
                Ui.Click(Part<ToolStripButton>(buttons[(i + 3) % 7]));
                Ui.Key(main, Keys.D1 + i);
                for (int j = 0; j < buttons.Length; j++)
                {
                    Assert.True((i == j) == Part<ToolStripButton>(buttons[j]).Checked, buttons[j] + " after " + buttons[i]);
                    Assert.Equal(i == j, Part<Form>(pages[j]).Visible);
                }
            }
            // A toolbar click after the keys still switches pages and clears the old check.
            Ui.Click(Part<ToolStripButton>("tsbChord"));
            Assert.True(Part<Form>("chord").Visible);
            Assert.False(Part<ToolStripButton>("tsbOptions").Checked);
        }

        [Fact]
        public void MelodicIntervalsAreGuessedByMouseUntilRight()
        {
            Start();
            Ui.Click(Part<ToolStripButton>("tsbIntervalMelodic"));
            QuestionForm page = Part<QuestionForm>("intervalMelodic");
            string played = Ui.Played(delegate { Click(page, "btnStart"); });
            // Each note is switched off before the next; C4 is semitone 48 and MIDI 60.
            Assert.Equal(string.Format("on {0},off {0},on {1},off {1}", page.Answer[0].Semitone + 12, page.Answer[1].Semitone + 12), played);

            string right = RightAnswer(page);
            // A wrong button: Octave unless Octave is right, then Unison.
            KryptonButton wrong = (KryptonButton)Choice(page, right == "btnOctave" ? "btnUnison" : "btnOctave");
            wrong.PerformClick();
            Assert.False(wrong.Enabled);
            Assert.Equal(1, page.QuestionsWrong);
            ((KryptonButton)Choice(page, right)).PerformClick();

            // After a wrong guess the right answer does not count as right; the view stays
            // disabled until the next question, and the score row keeps 2 guesses and the interval
            // name without btn.
            Assert.Equal(0, page.QuestionsRight);
            Assert.False(Ui.Field<IntervalView>(page, "intervalView1").Enabled);
            Assert.Equal("2", Sql("SELECT Guesses FROM Score WHERE Area = 'IntervalMelodic'"));
            Assert.Equal(right.Substring(3), Sql("SELECT Interval FROM Score"));
        }

        [Fact]
        public void HarmonicIntervalsAreGuessedByKey()
        {
            Config.SetDirection(Direction.Both);
            Start();
            Ui.Key(main, Keys.D3);
            QuestionForm page = Part<QuestionForm>("intervalHarmonic");
            string played = Ui.Played(delegate { Click(page, "btnStart"); });
            // Both notes are switched on before either is switched off.
            Assert.StartsWith(string.Format("on {0},on {1},off", page.Answer[0].Semitone + 12, page.Answer[1].Semitone + 12), played);

            string right = RightAnswer(page);
            // A answers above and B below, matching the direction RightAnswer set.
            Ui.Key(page, Ui.Field<IntervalView>(page, "intervalView1").btnBelow.Checked ? Keys.B : Keys.A);
            Interval interval = (Interval)Enum.Parse(typeof(Interval), right.Substring(3));
            // Unison is D0 and every other interval F1 plus its semitones minus 1, so Octave (12)
            // is F12.
            Ui.Key(page, interval == Interval.Unison ? Keys.D0 : Keys.F1 + (int)interval - 1);

            // Right on the first guess counts as right, with 1 guess stored.
            Assert.Equal(1, page.QuestionsRight);
            Assert.Equal("1", Sql("SELECT Guesses FROM Score WHERE Area = 'IntervalHarmonic'"));
        }

        [Fact]
        public void ChordsAreGuessedByKeyAndScalesByMouseWithTheGuessesLogged()
        {
            Start();
            Ui.Key(main, Keys.D4);
            QuestionForm chord = Part<QuestionForm>("chord");
            Click(chord, "btnStart");
            int index = Ui.Field<ButtonList>(chord, "buttonList1").ButtonIDs.IndexOf(RightAnswer(chord));
            // Chord buttons are keyed from F1 upward in ButtonIDs order.
            Ui.Key(chord, Keys.F1 + index);
            Assert.Equal(1, chord.QuestionsRight);

            Ui.Key(main, Keys.D5);
            QuestionForm scale = Part<QuestionForm>("scale");
            Click(scale, "btnStart");
            // A wrong pick: Ionian, or Dorian when Ionian is right.
            string right = RightAnswer(scale);
            ((KryptonButton)Choice(scale, right == "Ionian" ? "Dorian" : "Ionian")).PerformClick();
            ((KryptonButton)Choice(scale, right)).PerformClick();
            // The page logs each guess in order.
            ListView log = Ui.Field<ListView>(scale, "listView1");
            Assert.Equal("Wrong", log.Items[0].SubItems[1].Text);
            Assert.Equal("Correct!", log.Items[1].SubItems[1].Text);
            Assert.Equal(1, scale.QuestionsWrong);
            Assert.Equal("2", Sql("SELECT Guesses FROM Score WHERE Area = 'Scale'"));
        }

        [Fact]
        public void RepeatPlaysTheQuestionAgainAndSkipLeavesItUncounted()
        {
            Start();
            Ui.Key(main, Keys.D4);
            QuestionForm page = Part<QuestionForm>("chord");
            string played = Ui.Played(delegate { Click(page, "btnStart"); });
            // Repeat plays the same sequence again.
            Assert.Equal(played, Ui.Played(delegate { Click(page, "btnRepeat"); }));
            Assert.StartsWith("on ", played);
            Click(page, "btnSkip");

            // Skip ends the question: Start is back, Repeat is off, neither count moves and the
            // question number stays 1.
            Assert.True(Ui.Field<KryptonButton>(page, "btnStart").Enabled);
            Assert.False(Ui.Field<KryptonButton>(page, "btnRepeat").Enabled);
            Assert.Equal(0, page.QuestionsRight + page.QuestionsWrong);
            Assert.Equal(1, page.CurrentQuestion);
        }

        [Fact]
        public void DailyTrainingRunsTheFourQuizzesAndEndsOnTheSummary()
        {
            // One question per quiz, so one right answer moves training on.
            Config.SetNumberOfQuestions(1);
            Start();
            Click(Part<frmStart>("start"), "btnStartAuto");
            // The toolbar is disabled while training runs.
            Assert.False(Part<ToolStrip>("toolStrip1").Enabled);
            // The quizzes come in this order, each in AutoMode.
            foreach (string name in new[] { "intervalMelodic", "intervalHarmonic", "chord", "scale" })
            {
                QuestionForm page = Part<QuestionForm>(name);
                Assert.True(page.Visible && page.AutoMode, name);
                AnswerRight(page);
            }

            // Training ends on the score page with the toolbar back and AutoMode cleared.
            Assert.True(Part<frmScore>("score").Visible);
            Assert.True(Part<ToolStrip>("toolStrip1").Enabled);
            Assert.True(Part<ToolStripButton>("tsbScore").Checked);
            Assert.False(Part<ToolStripButton>("tsbStart").Checked);
            Assert.False(Part<QuestionForm>("chord").AutoMode);
            GraphPane pane = Ui.Field<ZedGraphControl>(Part<frmScore>("score"), "zedGraphControl1").GraphPane;
            Assert.Equal("Summary", pane.Title.Text);
            // Each of the 4 areas was answered once on the first guess, so every summary point is
            // 1.
            for (int i = 0; i < 4; i++)
            {
                Assert.Equal(1, pane.CurveList[0].Points[i].Y);
            }
        }

        [Fact]
        public void ScorePageDrawsEachChart()
        {
            DB.SetScore("Chord", "Aug", 2);
            Start();
            Ui.Key(main, Keys.D6);
            frmScore score = Part<frmScore>("score");
            GraphPane pane = Ui.Field<ZedGraphControl>(score, "zedGraphControl1").GraphPane;
            // Bars per chart: 4 areas, 13 intervals twice, 7 chords, 8 scales.
            int[] bars = { 4, 13, 13, 7, 8 };
            for (int i = 0; i < bars.Length; i++)
            {
                score.cmbChart.SelectedIndex = i;
                Click(score, "kryptonButton1");
                // Each chart has two curves, first-guess answers and later ones.
                Assert.Equal(2, pane.CurveList.Count);
                Assert.Equal(bars[i], pane.CurveList[1].Points.Count);
            }
            score.cmbChart.SelectedValue = "Chord";
            Click(score, "kryptonButton1");
            // Aug took 2 guesses, so it counts in the second curve.
            Assert.Equal(1, pane.CurveList[1].Points[DB.GetAxisChord().IndexOf("Aug")].Y);
        }

        [Fact]
        public void OptionsShowTheStoredSettingsAndApplyStoresThemForTheQuizzes()
        {
            Config.SetSemitones(5);
            Start();
            Ui.Key(main, Keys.D7);
            frmOption option = Part<frmOption>("option");
            Assert.Equal(5, Ui.Field<NumericUpDown>(option, "udSemitones").Value);
            // With no stored root, the selector shows C4.
            Assert.Equal(new Note(Key.C, 4), Ui.Field<NoteSelector>(option, "nsRoot").Note);

            Ui.Field<NoteSelector>(option, "nsRoot").Note = new Note(Key.D, 3);
            Ui.Field<NumericUpDown>(option, "udNumberOfQuestions").Value = 4;
            Ui.Field<NumericUpDown>(option, "udSemitones").Value = 3;
            Ui.Field<ComboBox>(option, "cmbScale").SelectedValue = "Ionian";
            Ui.Field<ComboBox>(option, "cmbDirection").Text = "Down";
            Ui.Activate(main);
            Click(option, "btnApply");

            Assert.Equal(new Note(Key.D, 3), Config.GetRootNote());
            Assert.Equal(4, Config.GetNumberOfQuestions());
            Assert.Equal("Ionian", Config.GetScale());
            Assert.Equal(Direction.Down, Config.GetDirection());
            Ui.Key(main, Keys.D2);
            QuestionForm page = Part<QuestionForm>("intervalMelodic");
            Click(page, "btnStart");
            // A new question reads the applied settings.
            Assert.Equal(4, page.NumberOfQuestions);
            // The first note of an interval question is the root.
            Assert.Equal(new Note(Key.D, 3), page.Answer[0]);
            // Down by at most 3 semitones, to a note whose upward twin is in D major.
            int down = page.Answer[0].Semitone - page.Answer[1].Semitone;
            Assert.Contains(down, new[] { 0, 2 });
        }

        [Fact]
        public void HelpOpensAtThePageTopic()
        {
            Start();
            Form help = Ui.Modal(delegate { Ui.Click(Part<ToolStripButton>("tsbHelp")); });
            // Toolbar help opens at node1 and does not stay checked.
            Assert.Equal("node1", Ui.Field<TreeView>(help, "treeView1").SelectedNode.Name);
            Assert.False(Part<ToolStripButton>("tsbHelp").Checked);
            Assert.True(Part<ToolStripButton>("tsbStart").Checked);

            string[] pages = { "start", "intervalMelodic", "intervalHarmonic", "chord", "scale" };
            for (int i = 0; i < pages.Length; i++)
            {
                Ui.Key(main, Keys.D1 + i);
                help = Ui.Modal(delegate { Click(Part<Form>(pages[i]), "btnHelp"); });
                TreeNode node = Ui.Field<TreeView>(help, "treeView1").SelectedNode;
                // Page i opens help at node i + 3, and the text box shows that node's Tag.
                Assert.Equal("node" + (i + 3), node.Name);
                Assert.Equal(node.Tag, Ui.Field<TextBox>(help, "txtTopic").Text);
            }
            // Key 8 opens help as well.
            Assert.NotNull(Ui.Modal(delegate { Ui.Key(main, Keys.D8); }));
        }

        [Fact]
        public void BuyNowAnswersUnpaidAndShowsTheSupportMessage()
        {
            Start();
            Form box = Ui.Modal(delegate { Part<KryptonButton>("btnBuy").PerformClick(); });
            Assert.Contains("support", Ui.Field<string>(box, "msgbox_text"));
            // Buy is false because Store.Purchase always answers unpaid.
            Assert.False(new Util().Buy());
        }

        [Fact]
        public void SerialIsStoredAndTheProgramRestartsButTheLicenceCheckStillRefusesIt()
        {
            Start();
            Ui.Key(main, Keys.D7);
            frmOption option = Part<frmOption>("option");
            Ui.Field<TextBox>(option, "txtSerial").Text = "SERIAL-1234";
            Ui.Activate(main);
            // Apply with a serial stores it and closes main.
            Click(option, "btnApply");

            // Application.Exit posted a quit message, which would end the next modal dialog.
            Application.DoEvents();
            Assert.Equal("SERIAL-1234", DB.GetConfig("SERIAL"));
            Assert.False(main.Visible);
            // LicenceCheck refuses every serial, so the restarted program is still a trial.
            Assert.False(new Util().IsValid());
            main.Dispose();
            Start();
            Assert.EndsWith(" - Trial Version", main.Text);
            Assert.True(Part<KryptonButton>("btnBuy").Visible);
        }

        [Fact]
        public void TrialRunsFifteenDaysThenShowsTheExpiredPageWithTheMenuDisabled()
        {
            // The "u" format without its trailing Z; installed 14 days ago leaves 1 day.
            DB.SetConfig("INSTALLDATE", DateTime.Now.AddDays(-14).ToString("u").TrimEnd('Z'));
            Start();
            Assert.Equal("1 Trial days left", Part<Label>("lblDaysLeft").Text);
            main.Dispose();

            // At 15 days the trial has expired.
            DB.SetConfig("INSTALLDATE", DateTime.Now.AddDays(-15).ToString("u").TrimEnd('Z'));
            Start();
            Assert.EndsWith(" - Expired", main.Text);
            Assert.Equal("EXPIRED!", Part<Label>("lblDaysLeft").Text);
            Assert.False(Part<ToolStrip>("toolStrip1").Enabled);
            Assert.IsType<frmExpired>(Part<SplitContainer>("splitContainer1").Panel2.Controls[0]);
            Ui.Key(main, Keys.D2);
            // When expired, the quiz pages are never created, so key 2 leaves the field null.
            Assert.Null(Part<QuestionForm>("intervalMelodic"));
        }

        [Fact]
        public void AnUnreadableInstallDateDisablesTheMenuWithoutTheExpiredPage()
        {
            // An install date that does not parse as a date.
            DB.SetConfig("INSTALLDATE", "not a date");
            Start();
            Assert.False(Part<ToolStrip>("toolStrip1").Enabled);
            Assert.Empty(Part<SplitContainer>("splitContainer1").Panel2.Controls);
            // The title then has neither suffix.
            Assert.Equal("DalvaLix 1.0", main.Text);
        }
    }
}
