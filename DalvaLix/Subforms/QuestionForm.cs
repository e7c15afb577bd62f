/*
 * Runs a listening quiz one question at a time. Play bumps the question counter, clears Answer and
 * Guess, lets a subclass fill Answer through CreateNewAnswer, switches the buttons into question
 * mode, plays Answer through Util and raises QuestionAsked. Repeat plays the same Answer again,
 * and Skip returns the buttons to the idle state. The counter properties write through to their
 * labels, so the header always shows the stored values. Key events show the LISTEN label while
 * Caps Lock is on.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SyriLio.Core;
using SyriLio.Controls;
using DalvaLix;
using SyriLio.Data;

namespace DalvaLix.Subforms
{
	/// <summary>
	/// Base form for a question with play, repeat and skip controls.
	/// </summary>
	public class QuestionForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Emptied at the start of every question; nothing in this class adds notes to it.
		/// </summary>
		public SyriLio.Core.NoteCollection Guess = new SyriLio.Core.NoteCollection();
		/// <summary>
		/// Filled only by a CreateNewAnswer override, then played by both Play and Repeat.
		/// </summary>
		public SyriLio.Core.NoteCollection Answer = new SyriLio.Core.NoteCollection();

		private System.Windows.Forms.Panel panel1;
		private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup kryptonHeaderGroup1;
		private ComponentFactory.Krypton.Toolkit.KryptonLabel lblRight;
		private ComponentFactory.Krypton.Toolkit.KryptonButton btnRepeat;		
		private ComponentFactory.Krypton.Toolkit.KryptonButton btnStart;	
		private ComponentFactory.Krypton.Toolkit.KryptonLabel lblWrong;	
		private ComponentFactory.Krypton.Toolkit.KryptonLabel lblCurrentQuestion;
		private ComponentFactory.Krypton.Toolkit.KryptonLabel lblNumberOfQuestions;
		protected ComponentFactory.Krypton.Toolkit.KryptonButton btnSkip;
		private System.Windows.Forms.Label lblAutoMode;
		private System.Windows.Forms.Label lblListen;
		public ComponentFactory.Krypton.Toolkit.KryptonButton btnHelp;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Backing fields for the properties below; assigning a field directly leaves its label
		/// showing the old value.
		/// </summary>
		int questionsRight = 0;
		int questionsWrong = 0;
		int guessCount = 0;
		/// <summary>
		/// Starts at 3 but is replaced on Load by the configured count, except in the designer.
		/// </summary>
		int numberOfQuestions = 3;
		int currentQuestion = 0;
		bool autoMode = false;

		//Observer 
		/// <summary>occurs when a new question is created</summary>
		public event QuestionAskedHandler QuestionAsked;
		/// <summary>Notifies subscribers that a new question has been asked</summary>
		protected virtual void OnQuestionAsked(EventArgs e)
		{
			// An event with no subscribers is null, so invoking it without this check would throw.
			if (QuestionAsked != null)  //event has delegates
				QuestionAsked(this, e); // notify delegates
		}

		/// <summary>occurs when a new question is answered</summary>
		public event QuestionAnsweredHandler QuestionAnswered;
		/// <summary>Notifies QuestionAnswered subscribers that the question was just answered</summary>
		protected virtual void OnQuestionAnswered(EventArgs e)
		{
			if (QuestionAnswered != null)  //event has delegates
				QuestionAnswered(this, e); // notify delegates
		}


		public string QuestionText
		{
			// The question text has no field of its own; it lives only in the header heading.
			get {return this.kryptonHeaderGroup1.ValuesPrimary.Heading;}
			set {this.kryptonHeaderGroup1.ValuesPrimary.Heading = value;}
		}

		public int QuestionsRight
		{
			get 
			{
				return this.questionsRight;
			}
			set 
			{
				this.questionsRight = value;
				this.lblRight.Text = this.questionsRight.ToString();
			}
		}

		public int QuestionsWrong
		{
			get {return this.questionsWrong;}
			set 
			{
				this.questionsWrong = value;
				this.lblWrong.Text = this.questionsWrong.ToString();
			}
		}

		public int GuessCount
		{
			get {return this.guessCount;}
			set {this.guessCount = value;}
		}	

		public int NumberOfQuestions
		{
			get {return this.numberOfQuestions;}
			set
			{ 
				this.numberOfQuestions = value;
				this.lblNumberOfQuestions.Text = "of " + this.numberOfQuestions.ToString();
				// Refresh repaints the label at once instead of waiting for the next paint
				// message.
				this.lblNumberOfQuestions.Refresh();
			}
		}

		public int CurrentQuestion
		{
			get {return this.currentQuestion;}
			set
			{ 
				this.currentQuestion = value;
				// For example, a value of 2 shows "Question 2".
				this.lblCurrentQuestion.Text = "Question " + this.currentQuestion.ToString();
				this.lblCurrentQuestion.Refresh();
			}
		}

		public bool AutoMode
		{
			get {return this.autoMode;}
			set
			{ 
				this.autoMode = value;
				// The AUTO badge and the "of N" total are shown only in auto mode; both start
				// hidden.
				this.lblAutoMode.Visible = this.autoMode;
				this.lblNumberOfQuestions.Visible = this.autoMode;
			}
		}

		#region Constructors/Destructor
		public QuestionForm()
		{
			InitializeComponent();
			// Set through the property so the label and the field agree from the start.
			CurrentQuestion = 0;
			
		}
		#endregion

		#region Init/Dispose Form code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#endregion

		#region Event Handlers
		private void QuestionForm_Load(object sender, EventArgs e)
		{
			// The form opens idle, with Play enabled and Repeat and Skip disabled.
			this.IsInQuestion(false);
			// The designer hosts the form without a running program, so the configured count is
			// not read there.
			if (!this.DesignMode)
				NumberOfQuestions = Config.GetNumberOfQuestions();
			else
				NumberOfQuestions = 3;
		}


		private void btnSkip_Click(object sender, System.EventArgs e)
		{
			// Skipping only resets the buttons; the right and wrong counts and CurrentQuestion are
			// left unchanged.
			this.IsInQuestion(false);			
		}

		private void btnRepeat_Click(object sender, System.EventArgs e)
		{
			Util u = new Util();
			// Replays the current Answer and changes no counters.
			u.Play(this.Answer);
		}

		/// <summary>
		/// The base does nothing, so without an override Answer stays empty and Play plays nothing.
		/// </summary>
		protected virtual void CreateNewAnswer()
		{
		}

		public void IsInQuestion(bool state)
		{
			this.btnRepeat.Enabled = state;
			this.btnSkip.Enabled = state;
			this.btnStart.Enabled = !state;
			this.lblRight.Enabled = state;
			this.lblWrong.Enabled = state;
			// Focus follows the enabled button, so Enter or Space acts on Repeat or Play.
			if(state) //Keep focus on the repeat button
				this.btnRepeat.Focus();
			else //Set focus to the start button
				this.btnStart.Focus();
		}

		private void btnStart_Click(object sender, System.EventArgs e)
		{
			this.CurrentQuestion ++;
			this.GuessCount = 0;
			// Both collections are cleared before CreateNewAnswer runs, so the override starts
			// from empty lists.
			this.Answer.Clear();
			this.Guess.Clear();
			this.CreateNewAnswer();
			this.IsInQuestion(true);
			Util u = new Util();
			u.Play(this.Answer);
			// Raised last, so subscribers see the new Answer and the incremented counter.
			this.OnQuestionAsked(new EventArgs());
		}

		private void QuestionForm_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			Util u = new Util();
			// KeyPreview sends every key to the form first, so checking here on both down and up
			// keeps LISTEN in step with Caps Lock.
			if (u.CapsLock())
			{
				this.lblListen.Visible = true;
			}
			else
			{
				this.lblListen.Visible = false;
			}
		}

		private void QuestionForm_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			Util u = new Util();
			if (u.CapsLock())
			{
				this.lblListen.Visible = true;
			}
			else
			{
				this.lblListen.Visible = false;
			}
		}

		#endregion
		
		private void lblAutoMode_Click(object sender, System.EventArgs e)
		{
			
		}

		#region Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QuestionForm));
			this.panel1 = new System.Windows.Forms.Panel();
			this.kryptonHeaderGroup1 = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
			this.btnHelp = new ComponentFactory.Krypton.Toolkit.KryptonButton();
			this.lblListen = new System.Windows.Forms.Label();
			this.lblAutoMode = new System.Windows.Forms.Label();
			this.lblCurrentQuestion = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.lblNumberOfQuestions = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.lblWrong = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.lblRight = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.btnSkip = new ComponentFactory.Krypton.Toolkit.KryptonButton();
			this.btnRepeat = new ComponentFactory.Krypton.Toolkit.KryptonButton();
			this.btnStart = new ComponentFactory.Krypton.Toolkit.KryptonButton();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1.Panel)).BeginInit();
			this.kryptonHeaderGroup1.Panel.SuspendLayout();
			this.kryptonHeaderGroup1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.btnHelp)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblCurrentQuestion)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblNumberOfQuestions)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblWrong)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblRight)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btnSkip)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btnRepeat)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btnStart)).BeginInit();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.AutoSize = true;
			this.panel1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(170)), ((System.Byte)(209)), ((System.Byte)(244)));
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(792, 0);
			this.panel1.TabIndex = 6;
			// 
			// kryptonHeaderGroup1
			// 
			this.kryptonHeaderGroup1.AutoSize = true;
			this.kryptonHeaderGroup1.DirtyPaletteCounter = 14;
			this.kryptonHeaderGroup1.Dock = System.Windows.Forms.DockStyle.Top;
			this.kryptonHeaderGroup1.HeaderVisibleSecondary = false;
			this.kryptonHeaderGroup1.Location = new System.Drawing.Point(0, 0);
			this.kryptonHeaderGroup1.Name = "kryptonHeaderGroup1";
			// 
			// kryptonHeaderGroup1.Panel
			// 
			this.kryptonHeaderGroup1.Panel.Controls.Add(this.btnHelp);
			this.kryptonHeaderGroup1.Panel.Controls.Add(this.lblListen);
			this.kryptonHeaderGroup1.Panel.Controls.Add(this.lblAutoMode);
			this.kryptonHeaderGroup1.Panel.Controls.Add(this.lblCurrentQuestion);
			this.kryptonHeaderGroup1.Panel.Controls.Add(this.lblNumberOfQuestions);
			this.kryptonHeaderGroup1.Panel.Controls.Add(this.lblWrong);
			this.kryptonHeaderGroup1.Panel.Controls.Add(this.lblRight);
			this.kryptonHeaderGroup1.Panel.Controls.Add(this.btnSkip);
			this.kryptonHeaderGroup1.Panel.Controls.Add(this.btnRepeat);
			this.kryptonHeaderGroup1.Panel.Controls.Add(this.btnStart);
			this.kryptonHeaderGroup1.Size = new System.Drawing.Size(792, 58);
			this.kryptonHeaderGroup1.TabIndex = 7;
			this.kryptonHeaderGroup1.Text = "Control";
			this.kryptonHeaderGroup1.ValuesPrimary.Description = "";
			this.kryptonHeaderGroup1.ValuesPrimary.Heading = "Control";
			this.kryptonHeaderGroup1.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("kryptonHeaderGroup1.ValuesPrimary.Image")));
			this.kryptonHeaderGroup1.ValuesSecondary.Description = "";
			this.kryptonHeaderGroup1.ValuesSecondary.Heading = "Description";
			this.kryptonHeaderGroup1.ValuesSecondary.Image = null;
			// 
			// btnHelp
			// 
			this.btnHelp.DirtyPaletteCounter = 3;
			this.btnHelp.Location = new System.Drawing.Point(596, 4);
			this.btnHelp.Name = "btnHelp";
			this.btnHelp.Size = new System.Drawing.Size(90, 25);
			this.btnHelp.TabIndex = 12;
			this.btnHelp.Text = "Help";
			this.btnHelp.Values.ExtraText = "";
			this.btnHelp.Values.Image = null;
			this.btnHelp.Values.ImageStates.ImageCheckedNormal = null;
			this.btnHelp.Values.ImageStates.ImageCheckedPressed = null;
			this.btnHelp.Values.ImageStates.ImageCheckedTracking = null;
			this.btnHelp.Values.Text = "Help";
			// 
			// lblListen
			// 
			this.lblListen.AutoSize = true;
			this.lblListen.BackColor = System.Drawing.Color.White;
			this.lblListen.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.lblListen.Location = new System.Drawing.Point(539, 10);
			this.lblListen.Name = "lblListen";
			this.lblListen.Size = new System.Drawing.Size(51, 13);
			this.lblListen.TabIndex = 11;
			this.lblListen.Text = "LISTEN";
			this.toolTip1.SetToolTip(this.lblListen, "You are in the listening mode");
			this.lblListen.Visible = false;
			// 
			// lblAutoMode
			// 
			this.lblAutoMode.AutoSize = true;
			this.lblAutoMode.BackColor = System.Drawing.Color.White;
			this.lblAutoMode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.lblAutoMode.Location = new System.Drawing.Point(492, 10);
			this.lblAutoMode.Name = "lblAutoMode";
			this.lblAutoMode.Size = new System.Drawing.Size(41, 13);
			this.lblAutoMode.TabIndex = 10;
			this.lblAutoMode.Text = "AUTO";
			this.toolTip1.SetToolTip(this.lblAutoMode, "You are in the automatic mode");
			this.lblAutoMode.Visible = false;
			this.lblAutoMode.Click += new System.EventHandler(this.lblAutoMode_Click);
			// 
			// lblCurrentQuestion
			// 
			this.lblCurrentQuestion.DirtyPaletteCounter = 14;
			this.lblCurrentQuestion.Location = new System.Drawing.Point(100, 7);
			this.lblCurrentQuestion.Name = "lblCurrentQuestion";
			this.lblCurrentQuestion.Size = new System.Drawing.Size(65, 16);
			this.lblCurrentQuestion.TabIndex = 8;
			this.lblCurrentQuestion.Text = "Question 0";
			this.lblCurrentQuestion.Values.ExtraText = "";
			this.lblCurrentQuestion.Values.Image = null;
			this.lblCurrentQuestion.Values.Text = "Question 0";
			// 
			// lblNumberOfQuestions
			// 
			this.lblNumberOfQuestions.DirtyPaletteCounter = 15;
			this.lblNumberOfQuestions.Location = new System.Drawing.Point(167, 7);
			this.lblNumberOfQuestions.Name = "lblNumberOfQuestions";
			this.lblNumberOfQuestions.Size = new System.Drawing.Size(29, 16);
			this.lblNumberOfQuestions.TabIndex = 9;
			this.lblNumberOfQuestions.Text = "of 0";
			this.lblNumberOfQuestions.Values.ExtraText = "";
			this.lblNumberOfQuestions.Values.Image = null;
			this.lblNumberOfQuestions.Values.Text = "of 0";
			this.lblNumberOfQuestions.Visible = false;
			// 
			// lblWrong
			// 
			this.lblWrong.DirtyPaletteCounter = 15;
			this.lblWrong.Location = new System.Drawing.Point(458, 9);
			this.lblWrong.Name = "lblWrong";
			this.lblWrong.Size = new System.Drawing.Size(33, 18);
			this.lblWrong.TabIndex = 4;
			this.lblWrong.Text = "0";
			this.toolTip1.SetToolTip(this.lblWrong, "Number of questions answered wrongly");
			this.lblWrong.Values.ExtraText = "";
			this.lblWrong.Values.Image = ((System.Drawing.Image)(resources.GetObject("lblWrong.Values.Image")));
			this.lblWrong.Values.Text = "0";
			// 
			// lblRight
			// 
			this.lblRight.DirtyPaletteCounter = 14;
			this.lblRight.Location = new System.Drawing.Point(419, 8);
			this.lblRight.Name = "lblRight";
			this.lblRight.Size = new System.Drawing.Size(33, 18);
			this.lblRight.TabIndex = 3;
			this.lblRight.Text = "0";
			this.toolTip1.SetToolTip(this.lblRight, "Number of questions answered correctly");
			this.lblRight.Values.ExtraText = "";
			this.lblRight.Values.Image = ((System.Drawing.Image)(resources.GetObject("lblRight.Values.Image")));
			this.lblRight.Values.Text = "0";
			// 
			// btnSkip
			// 
			this.btnSkip.DirtyPaletteCounter = 16;
			this.btnSkip.Location = new System.Drawing.Point(310, 4);
			this.btnSkip.Name = "btnSkip";
			this.btnSkip.Size = new System.Drawing.Size(90, 25);
			this.btnSkip.TabIndex = 2;
			this.btnSkip.Text = "Skip";
			this.toolTip1.SetToolTip(this.btnSkip, "Skip this question");
			this.btnSkip.Values.ExtraText = "";
			this.btnSkip.Values.Image = ((System.Drawing.Image)(resources.GetObject("btnSkip.Values.Image")));
			this.btnSkip.Values.ImageStates.ImageCheckedNormal = null;
			this.btnSkip.Values.ImageStates.ImageCheckedPressed = null;
			this.btnSkip.Values.ImageStates.ImageCheckedTracking = null;
			this.btnSkip.Values.Text = "Skip";
			this.btnSkip.Click += new System.EventHandler(this.btnSkip_Click);
			// 
			// btnRepeat
			// 
			this.btnRepeat.DirtyPaletteCounter = 16;
			this.btnRepeat.Location = new System.Drawing.Point(214, 4);
			this.btnRepeat.Name = "btnRepeat";
			this.btnRepeat.Size = new System.Drawing.Size(90, 25);
			this.btnRepeat.TabIndex = 1;
			this.btnRepeat.Text = "Repeat";
			this.toolTip1.SetToolTip(this.btnRepeat, "Repeat this question");
			this.btnRepeat.Values.ExtraText = "";
			this.btnRepeat.Values.Image = ((System.Drawing.Image)(resources.GetObject("btnRepeat.Values.Image")));
			this.btnRepeat.Values.ImageStates.ImageCheckedNormal = null;
			this.btnRepeat.Values.ImageStates.ImageCheckedPressed = null;
			this.btnRepeat.Values.ImageStates.ImageCheckedTracking = null;
			this.btnRepeat.Values.Text = "Repeat";
			this.btnRepeat.Click += new System.EventHandler(this.btnRepeat_Click);
			// 
			// btnStart
			// 
			this.btnStart.DirtyPaletteCounter = 14;
			this.btnStart.Location = new System.Drawing.Point(3, 3);
			this.btnStart.Name = "btnStart";
			this.btnStart.OverrideDefault.Back.Color1 = System.Drawing.Color.FromArgb(((System.Byte)(128)), ((System.Byte)(255)), ((System.Byte)(128)));
			this.btnStart.OverrideDefault.Back.Color2 = System.Drawing.Color.Lime;
			this.btnStart.Size = new System.Drawing.Size(90, 25);
			this.btnStart.StateNormal.Back.Color1 = System.Drawing.Color.FromArgb(((System.Byte)(128)), ((System.Byte)(255)), ((System.Byte)(128)));
			this.btnStart.StateNormal.Back.Color2 = System.Drawing.Color.Lime;
			this.btnStart.TabIndex = 0;
			this.btnStart.Text = "Play";
			this.toolTip1.SetToolTip(this.btnStart, "Play a new question");
			this.btnStart.Values.ExtraText = "";
			this.btnStart.Values.Image = ((System.Drawing.Image)(resources.GetObject("btnStart.Values.Image")));
			this.btnStart.Values.ImageStates.ImageCheckedNormal = null;
			this.btnStart.Values.ImageStates.ImageCheckedPressed = null;
			this.btnStart.Values.ImageStates.ImageCheckedTracking = null;
			this.btnStart.Values.Text = "Play";
			this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
			// 
			// QuestionForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSize = true;
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(222)), ((System.Byte)(236)), ((System.Byte)(255)));
			this.ClientSize = new System.Drawing.Size(792, 166);
			this.Controls.Add(this.kryptonHeaderGroup1);
			this.Controls.Add(this.panel1);
			this.KeyPreview = true;
			this.MaximumSize = new System.Drawing.Size(1024, 768);
			this.Name = "QuestionForm";
			this.Text = "QuestionForm";
			this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.QuestionForm_KeyUp);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.QuestionForm_KeyDown);
			this.Load += new System.EventHandler(this.QuestionForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1.Panel)).EndInit();
			this.kryptonHeaderGroup1.Panel.ResumeLayout(false);
			this.kryptonHeaderGroup1.Panel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1)).EndInit();
			this.kryptonHeaderGroup1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.btnHelp)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblCurrentQuestion)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblNumberOfQuestions)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblWrong)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblRight)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btnSkip)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btnRepeat)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btnStart)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
