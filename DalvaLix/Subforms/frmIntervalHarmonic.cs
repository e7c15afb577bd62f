/*
 * Runs one harmonic interval question at a time. CreateNewAnswer builds an Answer from the
 * configured root note plus randomly drawn notes and enables the IntervalView and GuessViewer.
 * Each interval the user then picks, with the mouse or with the keys D0 and F1 to F12, becomes a
 * two-note Guess that is checked against that Answer. While Caps Lock is on, key presses and picks
 * only play the notes and never count as guesses. Guess, Answer, GuessCount and the right and
 * wrong tallies are inherited from QuestionForm; a correct guess, Reset, or the form becoming
 * visible disables both controls until the next CreateNewAnswer.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SyriLio.Controls;
using SyriLio.Core;
using SyriLio.Data;

namespace DalvaLix.Subforms
{
	/// <summary>
	/// btnSkip, btnHelp, Guess, Answer, GuessCount and the tallies come from QuestionForm; only the
	/// two child controls and the listen flag are declared here.
	/// </summary>
	public class frmIntervalHarmonic : QuestionForm
	{
		/// <summary>
		/// InitializeComponent never assigns this container, so it can stay null, which is why
		/// Dispose checks it before use.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private IntervalView intervalView1;
		private GuessViewer guessViewer1;
    /// <summary>
    /// Refreshed from the Caps Lock state at the start of every KeyDown; when true, interval keys
    /// play the interval instead of answering.
    /// </summary>
    private bool listenMode;

		public frmIntervalHarmonic() 
		{
            // Must run before anything touches intervalView1 or guessViewer1, which are null until
            // InitializeComponent creates them.
            InitializeComponent();
		}

		/// <summary>
		/// Attached in frmInterval_Load, not in the designer code. It disables only the interval
		/// buttons; the guess viewer and the question state are left as they are.
		/// </summary>
		private void btnSkip_Click(object sender, System.EventArgs e)
		{
			this.intervalView1.Enabled = false;
		}

		/// <summary>
		/// A and B select the Above or Below radio. D0 is unison, and F1 to F12 run from minor
		/// second up to octave. Each interval key either plays the interval in listen mode or, if
		/// that button is enabled, calls the same Click handler the mouse uses, so a button greyed
		/// out after a wrong pick cannot be chosen again from the keyboard.
		/// </summary>
		private void frmInterval_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Caps Lock is read fresh on each key press, so toggling it mid-question takes effect
            // at the very next key.
            Util util = new Util();
            if (util.CapsLock() == true)
                this.listenMode = true;
            else
                this.listenMode = false;

            switch (e.KeyCode)
            {
                case Keys.A:
                    this.intervalView1.btnAbove.Checked = true;
                    return;
                case Keys.B:
                    this.intervalView1.btnBelow.Checked = true;
                    return;
                case Keys.D0:
                    if (this.listenMode == true)
                    {
                        this.intervalView1.btnUnison_Play();
                        return;
                    }
                    if (this.intervalView1.btnUnison.Enabled == false)
                        return;
                    this.intervalView1.btnUnison_Click(this, System.EventArgs.Empty);
                    return;
                case Keys.F1:
                    if (this.listenMode == true)
                    {
                        this.intervalView1.btnMinorSecond_Play();
                        return;
                    }
                    if (this.intervalView1.btnMinorSecond.Enabled == false)
                        return;
                    this.intervalView1.btnMinorSecond_Click(this, System.EventArgs.Empty);
                    return;
                case Keys.F2:
                    if (this.listenMode == true)
                    {
                        this.intervalView1.btnMajorSecond_Play();
                        return;
                    }
                    if (this.intervalView1.btnMajorSecond.Enabled == false)
                        return;
                    this.intervalView1.btnMajorSecond_Click(this, System.EventArgs.Empty);
                    return;
                case Keys.F3:
                    if (this.listenMode == true)
                    {
                        this.intervalView1.btnMinorThird_Play();
                        return;
                    }
                    if (this.intervalView1.btnMinorThird.Enabled == false)
                        return;
                    this.intervalView1.btnMinorThird_Click(this, System.EventArgs.Empty);
                    return;
                case Keys.F4:
                    if (this.listenMode == true)
                    {
                        this.intervalView1.btnMajorThird_Play();
                        return;
                    }
                    if (this.intervalView1.btnMajorThird.Enabled == false)
                        return;
                    this.intervalView1.btnMajorThird_Click(this, System.EventArgs.Empty);
                    return;
                case Keys.F5:
                    if (this.listenMode == true)
                    {
                        this.intervalView1.btnPerfectFourth_Play();
                        return;
                    }
                    if (this.intervalView1.btnPerfectFourth.Enabled == false)
                        return;
                    this.intervalView1.btnPerfectFourth_Click(this, System.EventArgs.Empty);
                    return;
                case Keys.F6:
                    if (this.listenMode == true)
                    {
                        this.intervalView1.btnDiminishedFifth_Play();
                        return;
                    }
                    if (this.intervalView1.btnDiminishedFifth.Enabled == false)
                        return;
                    this.intervalView1.btnDiminishedFifth_Click(this, System.EventArgs.Empty);
                    return;
                case Keys.F7:
                    if (this.listenMode == true)
                    {
                        this.intervalView1.btnPerfectFifth_Play();
                        return;
                    }
                    if (this.intervalView1.btnPerfectFifth.Enabled == false)
                        return;
                    this.intervalView1.btnPerfectFifth_Click(this, System.EventArgs.Empty);
                    return;
                case Keys.F8:
                    if (this.listenMode == true)
                    {
                        this.intervalView1.btnMinorSixth_Play();
                        return;
                    }
                    if (this.intervalView1.btnMinorSixth.Enabled == false)
                        return;
                    this.intervalView1.btnMinorSixth_Click(this, System.EventArgs.Empty);
                    return;
                case Keys.F9:
                    if (this.listenMode == true)
                    {
                        this.intervalView1.btnMajorSixth_Play();
                        return;
                    }
                    if (this.intervalView1.btnMajorSixth.Enabled == false)
                        return;
                    this.intervalView1.btnMajorSixth_Click(this, System.EventArgs.Empty);
                    return;
                case Keys.F10:
                    if (this.listenMode == true)
                        this.intervalView1.btnMinorSeventh_Play();
                    else if (this.intervalView1.btnMinorSeventh.Enabled)
                        this.intervalView1.btnMinorSeventh_Click(this, System.EventArgs.Empty);
                    // Only F10 marks the key event as handled; every other branch returns with
                    // Handled left false.
                    e.Handled = true;
                    return;
                case Keys.F11:
                    if (this.listenMode == true)
                    {
                        this.intervalView1.btnMajorSeventh_Play();
                        return;
                    }
                    if (this.intervalView1.btnMajorSeventh.Enabled == false)
                        return;
                    this.intervalView1.btnMajorSeventh_Click(this, System.EventArgs.Empty);
                    return;
                case Keys.F12:
                    if (this.listenMode == true)
                    {
                        this.intervalView1.btnOctave_Play();
                        return;
                    }
                    if (this.intervalView1.btnOctave.Enabled == false)
                        return;
                    this.intervalView1.btnOctave_Click(this, System.EventArgs.Empty);
                    return;
                default:
                    return;
            }
        }

    /// <summary>
    /// Starts a question. Example: Config returns 3 notes and 12 semitones, so two offsets are
    /// drawn; with direction Up and draws of 4 and 7, the Answer becomes root, root up 4, root up
    /// 7.
    /// </summary>
    protected override void CreateNewAnswer()
    {
      base.CreateNewAnswer();
      this.intervalView1.Enabled = true;
      this.guessViewer1.Enabled = true;
      this.guessViewer1.Reset();
      Note rootNote = Config.GetRootNote();
      int notes = Config.GetNotes();
      int semitones = Config.GetSemitones();
      int offset = 0;
      // The Answer always begins with the root; if notes is 1 or less, the loop body never runs
      // and the root is the only entry.
      this.Answer.Add(rootNote);
      Random random = new Random();
      for (int index = 1; index < notes; ++index)
      {
        // The offset is 0 to semitones inclusive. With 12 semitones, anything from unison to the
        // octave can be drawn.
        offset = random.Next(semitones + 1);
        Note note;
        // With a scale set, the offset is redrawn until the upward note is one of the scale's
        // notes; the test always uses TransposeUp, even when a Down branch later adds
        // TransposeDown(offset). Without a scale, the first draw is kept.
        for (note = rootNote.TransposeUp(offset); this.intervalView1.RestrictToScale != null && !this.intervalView1.RestrictToScale.Notes.Contains(note); note = rootNote.TransposeUp(offset))
          offset = random.Next(semitones + 1);
        switch (this.intervalView1.IntervalDirection)
        {
          case Direction.Up:
            this.Answer.Add(note);
            continue;
          case Direction.Down:
            this.Answer.Add(rootNote.TransposeDown(offset));
            continue;
          case Direction.Both:
            // NextDouble returns a value in [0, 1). A value above 0.5 adds the upward note and
            // anything else adds the downward one, roughly an even split.
            if (random.NextDouble() > 0.5)
            {
              this.Answer.Add(note);
              continue;
            }
            this.Answer.Add(rootNote.TransposeDown(offset));
            continue;
          // Any other direction adds nothing for this index, so the Answer ends up shorter than
          // the configured note count.
          default:
            continue;
        }
      }
      // Both collections are flagged harmonic before the viewer receives them.
      this.Guess.Harmonic = true;
      this.Answer.Harmonic = true;
      this.guessViewer1.Guess = this.Guess;
      this.guessViewer1.Answer = this.Answer;
    }

		/// <summary>
		/// btnSkip_Click is hooked here. Reset then leaves both controls disabled until the first
		/// CreateNewAnswer.
		/// </summary>
		private void frmInterval_Load(object sender, System.EventArgs e)
		{
			this.btnSkip.Click += new System.EventHandler(this.btnSkip_Click);
			this.Reset();
		}

		/// <summary>
		/// Disables both controls and tells QuestionForm that no question is in progress. It runs
		/// on load and every time the form becomes visible.
		/// </summary>
		public void Reset()
		{
			this.intervalView1.Enabled = false;
			this.guessViewer1.Enabled = false;
			IsInQuestion(false);
		}

		/// <summary>
		/// The pick replaces the whole Guess with the root and the root moved by e.Interval, upward
		/// if Above is checked and downward otherwise. With Caps Lock on, the guess is only played;
		/// GuessCount, the tallies and the score stay unchanged.
		/// </summary>
		private void intervalView1_IntervalSelectedEvent(object sender, IntervalEventArgs e)
		{
			this.Guess.Clear();
			Note rootNote = Config.GetRootNote();
			Note note;
			if (this.intervalView1.btnAbove.Checked == true)
				note = rootNote.TransposeUp(e.Interval);
			else
				note = rootNote.TransposeDown(e.Interval);
			this.Guess.Add(rootNote);
			this.Guess.Add(note);

            Util util = new Util();
            if (util.CapsLock() == true)
                util.Play(this.Guess);
            else
            {
			
            ++GuessCount;
			this.guessViewer1.Refresh();
			if (this.Guess.Equals(this.Answer))
			{
				// Only the first guess of a question moves a tally. A question missed once and
				// then solved adds to QuestionsWrong only, because GuessCount is 2 by the time the
				// right answer comes.
				if (GuessCount == 1)
					this.QuestionsRight ++;
				// The score is stored under "IntervalHarmonic" with the interval and the number of
				// guesses taken, for example 3 after two wrong picks.
				DB.SetScore("IntervalHarmonic", e.Interval, GuessCount);
				this.OnQuestionAnswered(System.EventArgs.Empty);
				this.intervalView1.Enabled = false;
				this.guessViewer1.Enabled = false;
				IsInQuestion(false);

			}
			else
			{
				if (GuessCount == 1)
					this.QuestionsWrong ++;
				// A wrong pick greys out that interval's button, and the question stays open for
				// another try.
				this.DisableButton(e.Interval);
			}
            }
		}

        /// <summary>
        /// Above-interval states start at index 0 and below-interval states are offset by 13. For
        /// example, interval value 4 with Below checked clears entry 17. Redraw shows the greyed
        /// button, and IsInQuestion(true) keeps the question open.
        /// </summary>
        private void DisableButton(Interval i)
        {
            int index = 0;
            if (this.intervalView1.btnBelow.Checked)
                index = 13;
            this.intervalView1.IntervalStates[(int)i + index] = false;
            this.intervalView1.Redraw();
            this.IsInQuestion(true);
        }

		/// <summary>
		/// Plays an interval on request without touching Guess, GuessCount or the tallies.
		/// Direction follows the Above radio exactly as a guess would, and the collection is
		/// flagged Harmonic like the Answer.
		/// </summary>
		private void intervalView1_IntervalPlayEvent(object sender, IntervalEventArgs e)
		{
			Note rootNote = Config.GetRootNote();
			Note note;
			if (this.intervalView1.btnAbove.Checked == true)
				note = rootNote.TransposeUp(e.Interval);
			else
				note = rootNote.TransposeDown(e.Interval);
			NoteCollection noteCollection = new NoteCollection();
			noteCollection.Add(rootNote);
			noteCollection.Add(note);
	        noteCollection.Harmonic = true;

			Util util = new Util();
			util.Play(noteCollection);
		}

		/// <summary>
		/// Each time the form is shown it is reset, so its controls stay disabled until a new
		/// answer is created.
		/// </summary>
		private void frmInterval_VisibleChanged(object sender, System.EventArgs e)
		{
			if (this.Visible)
				this.Reset();

		}

        /// <summary>
        /// Opens help on topic "node5" as a modal dialog. The dialog is disposed afterwards because
        /// a form shown with ShowDialog is not disposed when it closes.
        /// </summary>
        private void btnHelp_Click(object sender, System.EventArgs e)
        {
            System.Windows.Forms.Form frmHelp = new DalvaLix.Subforms.frmHelp("node5");
            frmHelp.ShowDialog();
            frmHelp.Dispose();
        }

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Sets text and images on the inherited Skip and Help buttons and places both child
		/// controls, disabled. intervalView1 starts with direction Up, no scale restriction and 12
		/// semitones. The method also wires the selection, play, KeyDown, Load and VisibleChanged
		/// handlers, and SetChildIndex 0 brings both child controls to the front of the z-order.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmIntervalHarmonic));
			this.guessViewer1 = new SyriLio.Controls.GuessViewer();
			this.intervalView1 = new SyriLio.Controls.IntervalView();
			((System.ComponentModel.ISupportInitialize)(this.btnSkip)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btnHelp)).BeginInit();
			this.SuspendLayout();
			// 
			// btnSkip
			// 
			this.btnSkip.DirtyPaletteCounter = 20;
			this.btnSkip.Values.ExtraText = "";
			this.btnSkip.Values.Image = ((System.Drawing.Image)(resources.GetObject("btnSkip.Values.Image")));
			this.btnSkip.Values.ImageStates.ImageCheckedNormal = null;
			this.btnSkip.Values.ImageStates.ImageCheckedPressed = null;
			this.btnSkip.Values.ImageStates.ImageCheckedTracking = null;
			this.btnSkip.Values.Text = "Skip";
			// 
			// btnHelp
			// 
			this.btnHelp.Values.ExtraText = "";
			this.btnHelp.Values.Image = null;
			this.btnHelp.Values.ImageStates.ImageCheckedNormal = null;
			this.btnHelp.Values.ImageStates.ImageCheckedPressed = null;
			this.btnHelp.Values.ImageStates.ImageCheckedTracking = null;
			this.btnHelp.Values.Text = "Help";
			this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
			// 
			// guessViewer1
			// 
			this.guessViewer1.AutoSize = true;
			this.guessViewer1.Enabled = false;
			this.guessViewer1.Location = new System.Drawing.Point(215, 100);
			this.guessViewer1.Name = "guessViewer1";
			this.guessViewer1.Size = new System.Drawing.Size(303, 428);
			this.guessViewer1.TabIndex = 12;
			// 
			// intervalView1
			// 
			this.intervalView1.Enabled = false;
			this.intervalView1.IntervalDirection = SyriLio.Core.Direction.Up;
			this.intervalView1.Location = new System.Drawing.Point(5, 100);
			this.intervalView1.Name = "intervalView1";
			this.intervalView1.RestrictToScale = null;
			this.intervalView1.Semitones = 12;
			this.intervalView1.Size = new System.Drawing.Size(138, 428);
			this.intervalView1.TabIndex = 2;
			this.intervalView1.IntervalSelectedEvent += new SyriLio.Controls.IntervalView.IntervalSelectedEventHandler(this.intervalView1_IntervalSelectedEvent);
			this.intervalView1.IntervalPlayEvent += new SyriLio.Controls.IntervalView.IntervalPlayEventHandler(this.intervalView1_IntervalPlayEvent);
			// 
			// frmIntervalHarmonic
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSize = true;
			this.BackColor = System.Drawing.Color.FromArgb(222, 236, 255);
			this.ClientSize = new System.Drawing.Size(792, 566);
			this.Controls.Add(this.guessViewer1);
			this.Controls.Add(this.intervalView1);
			this.MaximumSize = new System.Drawing.Size(0, 0);
			this.Name = "frmIntervalHarmonic";
			this.Text = "frmInterval";
			this.VisibleChanged += new System.EventHandler(this.frmInterval_VisibleChanged);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmInterval_KeyDown);
			this.Load += new System.EventHandler(this.frmInterval_Load);
			this.Controls.SetChildIndex(this.intervalView1, 0);
			this.Controls.SetChildIndex(this.guessViewer1, 0);
			((System.ComponentModel.ISupportInitialize)(this.btnSkip)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btnHelp)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
