/*
 * Runs one melodic interval question at a time. CreateNewAnswer builds an Answer from the
 * configured root note plus randomly drawn notes and enables the IntervalView and GuessViewer.
 * Each interval the user picks, by mouse or by D0 and F1 to F12, becomes a two-note Guess checked
 * against that Answer. With Caps Lock on, keys and picks only play the notes and count for
 * nothing. No Harmonic flag is set on any note collection here, and the question state (Guess,
 * Answer, GuessCount, tallies) comes from QuestionForm.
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
	/// Skip and Help buttons, Guess, Answer, GuessCount and the tallies are inherited from
	/// QuestionForm; this class adds the two child controls and the listen flag.
	/// </summary>
	public class frmIntervalMelodic : QuestionForm
	{
		/// <summary>
		/// Never assigned by InitializeComponent, so it may stay null; Dispose checks it before
		/// use.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private IntervalView intervalView1;
		private GuessViewer guessViewer1;
        /// <summary>
        /// Recomputed from Caps Lock at the start of every KeyDown; when true, interval keys play
        /// the interval rather than answering.
        /// </summary>
        private bool listenMode;

		public frmIntervalMelodic() 
		{
            // Creates intervalView1 and guessViewer1, which are null until this call returns.
            InitializeComponent();
		}

        /// <summary>
        /// Wired up in frmInterval_Load. It disables only the interval buttons and leaves the guess
        /// viewer and question state untouched.
        /// </summary>
        private void btnSkip_Click(object sender, System.EventArgs e)
		{
			this.intervalView1.Enabled = false;
		}

		/// <summary>
		/// A and B switch the Above or Below radio. D0 is unison, and F1 to F12 cover minor second
		/// up to octave. In listen mode a key plays its interval; otherwise it calls the button's
		/// Click handler only if that button is still enabled, so greyed-out wrong answers stay
		/// unavailable from the keyboard too.
		/// </summary>
		private void frmInterval_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Caps Lock is read again on each key press, so switching it on or off takes effect at
            // once.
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
                    // F10 is the only key whose event is marked handled; the others return with
                    // Handled still false.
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
    /// Starts a question. Example: 2 notes and 12 semitones from Config give one draw; a draw of 5
    /// with direction Down yields the Answer root, root down 5.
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
      // The root is always the first Answer entry; with notes at 1 or less the loop is skipped and
      // only the root remains.
      this.Answer.Add(rootNote);
      Random random = new Random();
      for (int index = 1; index < notes; ++index)
      {
        // The draw covers 0 to semitones inclusive. With 12, the octave can come up.
        offset = random.Next(semitones + 1);
        Note note;
        // When a scale is set, offsets are redrawn until the upward note is in the scale's notes,
        // and that same offset is used even if the Down branch adds TransposeDown(offset). With no
        // scale, the first draw stands.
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
            // NextDouble lies in [0, 1). A value above 0.5 chooses the upward note and 0.5 or
            // below the downward one, close to half each.
            if (random.NextDouble() > 0.5)
            {
              this.Answer.Add(note);
              continue;
            }
            this.Answer.Add(rootNote.TransposeDown(offset));
            continue;
          // Other direction values add no note, so the Answer can hold fewer notes than
          // configured.
          default:
            continue;
        }
      }
      // The viewer gets both collections only after the Answer is fully built.
      this.guessViewer1.Guess = this.Guess;
      this.guessViewer1.Answer = this.Answer;
    }

		/// <summary>
		/// Hooks Skip, then resets so both controls are disabled until the first CreateNewAnswer.
		/// </summary>
		private void frmInterval_Load(object sender, System.EventArgs e)
		{
			this.btnSkip.Click += new System.EventHandler(this.btnSkip_Click);
			this.Reset();
		}

		/// <summary>
		/// Disables both controls and marks no question in progress. It is called on load and
		/// whenever the form becomes visible.
		/// </summary>
		public void Reset()
		{
			this.intervalView1.Enabled = false;
			this.guessViewer1.Enabled = false;
			IsInQuestion(false);
		}

		/// <summary>
		/// Each pick replaces the Guess with the root plus the root moved by e.Interval, up if
		/// Above is checked and down otherwise. With Caps Lock on, the Guess is only played;
		/// counts, tallies and score are left alone.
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
				// Tallies move only on the first guess. A question answered wrongly once and then
				// rightly counts in QuestionsWrong alone, since GuessCount is already 2 when it is
				// solved.
				if (GuessCount == 1)
					this.QuestionsRight ++;
				// Records the score under "IntervalMelodic" with the interval and the guesses
				// used, for example 1 for an immediate hit.
				DB.SetScore("IntervalMelodic", e.Interval, GuessCount);
				this.OnQuestionAnswered(System.EventArgs.Empty);
				this.intervalView1.Enabled = false;
				this.guessViewer1.Enabled = false;
                IsInQuestion(false);
			}
			else
			{
				if (GuessCount == 1)
					this.QuestionsWrong ++;
				// After a wrong pick the chosen button is greyed out and the question remains
				// open.
				this.DisableButton(e.Interval);
			}
             }
		}

        /// <summary>
        /// Below-interval states sit 13 entries after the above-interval ones. For example,
        /// interval value 2 with Above checked clears entry 2, and with Below checked clears entry
        /// 15. Redraw shows the change, and IsInQuestion(true) keeps the question running.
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
		/// Plays the root and the chosen interval, in the direction given by the Above radio,
		/// without affecting Guess, GuessCount or tallies. The collection gets no Harmonic flag.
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

			Util util = new Util();
            util.Play(noteCollection);

		}

		/// <summary>
		/// Resetting on every show keeps the controls disabled until a new answer exists.
		/// </summary>
		private void frmInterval_VisibleChanged(object sender, System.EventArgs e)
		{
			if (this.Visible)
				this.Reset();

		}

        /// <summary>
        /// Shows help on topic "node4" modally, then disposes it, since ShowDialog does not dispose
        /// the form when it closes.
        /// </summary>
        private void btnHelp_Click(object sender, System.EventArgs e)
        {
            System.Windows.Forms.Form frmHelp = new DalvaLix.Subforms.frmHelp("node4");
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
		/// Sets text and images on the inherited Skip and Help buttons and positions both child
		/// controls, disabled. intervalView1 starts with direction Up, no scale and 12 semitones.
		/// The method wires the selection, play, KeyDown, Load and VisibleChanged handlers, and
		/// SetChildIndex 0 raises both child controls above the inherited ones.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmIntervalMelodic));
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
			// frmIntervalMelodic
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSize = true;
			this.BackColor = System.Drawing.Color.FromArgb(222, 236, 255);
			this.ClientSize = new System.Drawing.Size(792, 566);
			this.Controls.Add(this.guessViewer1);
			this.Controls.Add(this.intervalView1);
			this.MaximumSize = new System.Drawing.Size(0, 0);
			this.Name = "frmIntervalMelodic";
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
