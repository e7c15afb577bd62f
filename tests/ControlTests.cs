/*
 * Drives the note controls on their own, without MainForm: the button list that turns a clicked
 * formula into a chord or scale, the interval view that enables answer buttons from Config and
 * from earlier wrong guesses, Util.Play and its note order, and the guess log. Each test writes
 * settings through Config first, because the controls read them when they act or when re-enabled.
 * Start puts a control on a shown form and toggles Enabled, the same toggle the interval test uses
 * to begin a new question.
 */
using System;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using SyriLio.Controls;
using SyriLio.Core;
using SyriLio.Data;
using Xunit;

namespace DalvaLix.Tests
{
    public class ControlTests : TestDatabase
    {
        [Fact]
        public void ButtonListHandsOnTheFormulaOnTheRootNoteAtTheTimeOfTheClick()
        {
            ButtonList list = new ButtonList();
            list.dataType = FormulaType.Scale;
            list.DataSource = DB.GetScales();
            KryptonButton clicked = null;
            list.ButtonClicked += delegate(object sender, EventArgs e) { clicked = (KryptonButton)sender; };

            // The root is set after DataSource, so a G3 root in the clicked scale shows that the
            // list reads Config at the click and not when it is filled.
            Config.SetRootNote(new Note(Key.G, 3));
            list.ClickButton(list.ButtonIDs[1]);
            Scale scale = (Scale)clicked.Tag;
            Assert.Equal("Natural Minor", clicked.Values.Text);
            Assert.Equal("Aeolian", scale.Formula.ShortName);
            Assert.Equal(new Note(Key.G, 3), scale.Notes[0]);

            list.dataType = FormulaType.Chord;
            list.DataSource = DB.GetChords();
            list.ClickButton("Dim");
            // Dim on G3 gives notes 3 and 6 semitones above the root, printed as AS3 and CS4 and
            // joined by spaces.
            Assert.Equal("G3 AS3 CS4", ((Chord)clicked.Tag).Notes.ToString());

            list.DisableButton("Dim");
            Assert.False(list.Controls["Dim"].Enabled);
            // Reset enables again a button that DisableButton turned off.
            list.Reset();
            Assert.True(list.Controls["Dim"].Enabled);
        }

        [Fact]
        public void IntervalViewOffersTheDirectionAndSemitonesOfConfigAndDropsWrongGuesses()
        {
            Config.SetDirection(Direction.Both);
            // Seven semitones caps the offered intervals: PerfectFifth (7) stays enabled and
            // MinorSixth (8) does not.
            Config.SetSemitones(7);
            IntervalView view = Start(new IntervalView());
            Assert.True(view.btnPerfectFifth.Enabled);
            Assert.False(view.btnMinorSixth.Enabled);

            // A wrong guess below leaves the same interval above open.
            view.btnBelow.Checked = true;
            // The test treats the states as two blocks of 13, above and then below, so 13 plus the
            // interval is the entry below; Redraw applies it.
            view.IntervalStates[13 + (int)Interval.MajorThird] = false;
            view.Redraw();
            Assert.False(view.btnMajorThird.Enabled);
            view.btnAbove.Checked = true;
            Assert.True(view.btnMajorThird.Enabled);

            // Up offers nothing below; a new question opens every interval again.
            Config.SetDirection(Direction.Up);
            // Turning Enabled off and on starts a new question, rereading Direction and clearing
            // the recorded wrong guesses.
            view.Enabled = false;
            view.Enabled = true;
            Assert.False(view.btnBelow.Enabled);
            view.btnBelow.Checked = true;
            Assert.False(view.btnUnison.Enabled);

            // With Down, the view checks Below itself, and the Ionian setting comes back as
            // RestrictToScale.
            Config.SetDirection(Direction.Down);
            Config.SetScale("Ionian");
            view.Enabled = false;
            view.Enabled = true;
            Assert.True(view.btnBelow.Checked);
            Assert.True(view.btnMajorThird.Enabled);
            Assert.Equal("Ionian", view.RestrictToScale.Formula.ShortName);
        }

        [Fact]
        public void PlaySoundsHarmonicNotesTogetherAndOthersInTurn()
        {
            Config.SetNoteLength(1);
            Config.SetChordLength(1);
            NoteCollection notes = new NoteCollection();
            notes.Add(new Note(Key.C, 4));
            notes.Add(new Note(Key.E, 4));

            // C4 and E4 are semitones 48 and 52, sent as MIDI 60 and 64; notes that are not
            // harmonic are switched on and off one at a time.
            Assert.Equal("on 60,off 60,on 64,off 64", Ui.Played(delegate { new Util().Play(notes); }));
            notes.Harmonic = true;
            // Harmonic notes are all switched on in order before any is switched off.
            Assert.Equal("on 60,on 64,off 60,off 64", Ui.Played(delegate { new Util().Play(notes); }));
        }

        [Fact]
        public void GuessViewerListsEachGuessAgainstTheAnswer()
        {
            GuessViewer viewer = Start(new GuessViewer());
            NoteCollection answer = new NoteCollection();
            answer.Add(new Note(Key.C, 4));
            NoteCollection guess = new NoteCollection();
            viewer.Answer = answer;
            viewer.Guess = guess;
            guess.Add(new Note(Key.D, 4));
            // Each Refresh adds one row comparing the current contents of Guess with Answer: D4
            // against C4 gives Wrong, and after Clear the C4 row gives Correct!.
            viewer.Refresh();
            guess.Clear();
            guess.Add(new Note(Key.C, 4));
            viewer.Refresh();
            viewer.Enabled = false;

            ListView list = (ListView)viewer.Controls[0];
            Assert.Equal(2, list.Items.Count);
            Assert.Equal("Wrong", list.Items[0].SubItems[1].Text);
            Assert.Equal("Correct!", list.Items[1].SubItems[1].Text);
            // Reset removes every logged row.
            viewer.Reset();
            Assert.Empty(list.Items);
        }

        /// <summary>
        /// Shows the control on a new form, then toggles Enabled so it runs the same reset as a new
        /// question before the test acts.
        /// </summary>
        private static T Start<T>(T control) where T : Control
        {
            Form form = new Form();
            form.Controls.Add(control);
            form.Show();
            control.Enabled = false;
            control.Enabled = true;
            return control;
        }
    }
}
