/*
 * Hosts the main window: a fixed left toolbar switches between pages embedded in the right panel,
 * and the whole UI is gated by a registration and trial-period check. The constructor builds the
 * controls, then LoadAllForms calls CanContinue; only when that returns true are the pages
 * created, hosted as child forms and the Start page shown, otherwise the toolbar is disabled.
 * Toolbar clicks, digit keys 1 to 8 and the auto-run chain all go through the same show/hide
 * handlers, while checkedButton tracks the highlighted button. In auto mode each quiz page's
 * QuestionAnswered event moves to the next section once its question count is reached, ending on
 * the score page, which resets all counters.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DalvaLix.Subforms;
using System.Diagnostics;

namespace DalvaLix
{
    /// <summary>
    /// Panel1 of splitContainer1 holds the toolbar, trial label and buy button at a fixed width;
    /// Panel2 is where every page form is added as a child control.
    /// </summary>
    public class MainForm : Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tsbIntervalMelodic;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton tsbChord;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton tsbScale;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton tsbScore;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripButton tsbStart;
        private System.Windows.Forms.ToolStripButton tsbHelp;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripButton tsbIntervalHarmonic;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnBuy;
        private System.Windows.Forms.Label lblDaysLeft;
        private System.Windows.Forms.ToolStripButton tsbNew;
        private System.Windows.Forms.ToolStripButton tsbNew2;
        private System.Windows.Forms.ToolStripButton tsbOptions;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        /// <summary>
        /// The toolbar button currently shown as checked; ItemClicked and CheckButton uncheck it
        /// before replacing it, so only one page button stays highlighted.
        /// </summary>
        private ToolStripButton checkedButton;
        /// <summary>
        /// These page forms stay null unless CanContinue returned true in LoadAllForms;
        /// MainForm_KeyDown tests start for that reason.
        /// </summary>
        private frmStart start = null;
        private frmScore score = null;
        private frmOption option = null;
        private frmHelp help = null;

        /// <summary>
        /// Held as QuestionForm so the auto-run code can read and reset the same counters and
        /// AutoMode on all four quiz pages.
        /// </summary>
        private QuestionForm intervalMelodic = null;
        private QuestionForm intervalHarmonic = null;
        private QuestionForm chord = null;
        private QuestionForm scale = null;

        private SyriLio.Controls.Util u;

        /// <summary>
        /// Standard dispose pattern: the designer container is released only on explicit disposal,
        /// then the base form cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.lblDaysLeft = new System.Windows.Forms.Label();
            this.btnBuy = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbStart = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbIntervalMelodic = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbIntervalHarmonic = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbChord = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbScale = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbScore = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbOptions = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbHelp = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbNew = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.tsbNew2 = new System.Windows.Forms.ToolStripButton();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnBuy)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.lblDaysLeft);
            this.splitContainer1.Panel1.Controls.Add(this.btnBuy);
            this.splitContainer1.Panel1.Controls.Add(this.toolStrip1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(236)))), ((int)(((byte)(255)))));
            this.splitContainer1.Size = new System.Drawing.Size(912, 706);
            this.splitContainer1.SplitterDistance = 209;
            this.splitContainer1.SplitterWidth = 1;
            this.splitContainer1.TabIndex = 0;
            // 
            // lblDaysLeft
            // 
            this.lblDaysLeft.AutoSize = true;
            this.lblDaysLeft.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(236)))), ((int)(((byte)(255)))));
            this.lblDaysLeft.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lblDaysLeft.Location = new System.Drawing.Point(43, 373);
            this.lblDaysLeft.Name = "lblDaysLeft";
            this.lblDaysLeft.Size = new System.Drawing.Size(52, 17);
            this.lblDaysLeft.TabIndex = 2;
            this.lblDaysLeft.Text = "label1";
            // 
            // btnBuy
            // 
            this.btnBuy.DirtyPaletteCounter = 28;
            this.btnBuy.Location = new System.Drawing.Point(12, 393);
            this.btnBuy.Name = "btnBuy";
            this.btnBuy.OverrideDefault.Back.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.btnBuy.OverrideDefault.Back.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.btnBuy.OverrideFocus.Back.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.btnBuy.OverrideFocus.Back.Color2 = System.Drawing.Color.Red;
            this.btnBuy.Size = new System.Drawing.Size(179, 25);
            this.btnBuy.StateCommon.Back.Color1 = System.Drawing.Color.FromArgb(255, 192, 192);
            this.btnBuy.StateCommon.Back.Color2 = System.Drawing.Color.FromArgb(255, 128, 128);
            this.btnBuy.StateCommon.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.btnBuy.StatePressed.Back.Color1 = System.Drawing.Color.FromArgb(255, 128, 128);
            this.btnBuy.StatePressed.Back.Color2 = System.Drawing.Color.Red;
            this.btnBuy.StateTracking.Back.Color1 = System.Drawing.Color.FromArgb(255, 128, 128);
            this.btnBuy.StateTracking.Back.Color2 = System.Drawing.Color.Red;
            this.btnBuy.TabIndex = 1;
            this.btnBuy.Text = "BUY NOW!";
            this.btnBuy.Values.ExtraText = "";
            this.btnBuy.Values.Image = null;
            this.btnBuy.Values.ImageStates.ImageCheckedNormal = null;
            this.btnBuy.Values.ImageStates.ImageCheckedPressed = null;
            this.btnBuy.Values.ImageStates.ImageCheckedTracking = null;
            this.btnBuy.Values.Text = "BUY NOW!";
            this.btnBuy.Click += new System.EventHandler(this.btnBuy_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStrip1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator7,
            this.tsbStart,
            this.toolStripSeparator1,
            this.tsbIntervalMelodic,
            this.toolStripSeparator2,
            this.tsbIntervalHarmonic,
            this.toolStripSeparator3,
            this.tsbChord,
            this.toolStripSeparator4,
            this.tsbScale,
            this.toolStripSeparator5,
            this.tsbScore,
            this.toolStripSeparator9,
            this.tsbOptions,
            this.toolStripSeparator6,
            this.tsbHelp,
            this.toolStripSeparator8});
            this.toolStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.VerticalStackWithOverflow;
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(209, 706);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            this.toolStrip1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.toolStrip1_ItemClicked);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(207, 6);
            // 
            // tsbStart
            // 
            this.tsbStart.CheckOnClick = true;
            this.tsbStart.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsbStart.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tsbStart.ImageTransparentColor = System.Drawing.Color.White;
            this.tsbStart.Name = "tsbStart";
            this.tsbStart.Size = new System.Drawing.Size(207, 24);
            this.tsbStart.Text = "Start  ";
            this.tsbStart.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tsbStart.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.tsbStart.Click += new System.EventHandler(this.tsbStart_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(207, 6);
            // 
            // tsbIntervalMelodic
            // 
            this.tsbIntervalMelodic.CheckOnClick = true;
            this.tsbIntervalMelodic.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsbIntervalMelodic.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tsbIntervalMelodic.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbIntervalMelodic.Name = "tsbIntervalMelodic";
            this.tsbIntervalMelodic.Size = new System.Drawing.Size(207, 24);
            this.tsbIntervalMelodic.Text = "Melodic Intervals  ";
            this.tsbIntervalMelodic.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tsbIntervalMelodic.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.tsbIntervalMelodic.Click += new System.EventHandler(this.tsbIntervalMelodic_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(207, 6);
            // 
            // tsbIntervalHarmonic
            // 
            this.tsbIntervalHarmonic.CheckOnClick = true;
            this.tsbIntervalHarmonic.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsbIntervalHarmonic.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tsbIntervalHarmonic.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbIntervalHarmonic.Name = "tsbIntervalHarmonic";
            this.tsbIntervalHarmonic.Size = new System.Drawing.Size(207, 24);
            this.tsbIntervalHarmonic.Text = "Harmonic Intervals  ";
            this.tsbIntervalHarmonic.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tsbIntervalHarmonic.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.tsbIntervalHarmonic.Click += new System.EventHandler(this.tsbIntervalHarmonic_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(207, 6);
            // 
            // tsbChord
            // 
            this.tsbChord.CheckOnClick = true;
            this.tsbChord.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsbChord.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tsbChord.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbChord.Name = "tsbChord";
            this.tsbChord.Size = new System.Drawing.Size(207, 24);
            this.tsbChord.Text = "Chords  ";
            this.tsbChord.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tsbChord.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.tsbChord.Click += new System.EventHandler(this.tsbChord_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(207, 6);
            // 
            // tsbScale
            // 
            this.tsbScale.CheckOnClick = true;
            this.tsbScale.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsbScale.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tsbScale.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbScale.Name = "tsbScale";
            this.tsbScale.Size = new System.Drawing.Size(207, 24);
            this.tsbScale.Text = "Scales  ";
            this.tsbScale.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tsbScale.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.tsbScale.Click += new System.EventHandler(this.tsbScale_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(207, 6);
            // 
            // tsbScore
            // 
            this.tsbScore.CheckOnClick = true;
            this.tsbScore.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsbScore.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tsbScore.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbScore.Name = "tsbScore";
            this.tsbScore.Size = new System.Drawing.Size(207, 24);
            this.tsbScore.Text = "Score  ";
            this.tsbScore.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tsbScore.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.tsbScore.Click += new System.EventHandler(this.tsbScore_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(207, 6);
            // 
            // tsbOptions
            // 
            this.tsbOptions.CheckOnClick = true;
            this.tsbOptions.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsbOptions.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tsbOptions.ImageTransparentColor = System.Drawing.Color.White;
            this.tsbOptions.Name = "tsbOptions";
            this.tsbOptions.Size = new System.Drawing.Size(207, 24);
            this.tsbOptions.Text = "Options  ";
            this.tsbOptions.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tsbOptions.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.tsbOptions.Click += new System.EventHandler(this.tsbOptions_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(207, 6);
            // 
            // tsbHelp
            // 
            this.tsbHelp.CheckOnClick = true;
            this.tsbHelp.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsbHelp.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tsbHelp.ImageTransparentColor = System.Drawing.Color.White;
            this.tsbHelp.Name = "tsbHelp";
            this.tsbHelp.Size = new System.Drawing.Size(207, 24);
            this.tsbHelp.Text = "Help  ";
            this.tsbHelp.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tsbHelp.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.tsbHelp.Click += new System.EventHandler(this.tsbHelp_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(207, 6);
            // 
            // tsbNew
            // 
            this.tsbNew.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbNew.Image = ((System.Drawing.Image)(resources.GetObject("tsbNew.Image")));
            this.tsbNew.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbNew.Name = "tsbNew";
            this.tsbNew.Size = new System.Drawing.Size(207, 20);
            this.tsbNew.Text = "toolStripButton1";
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(207, 16);
            this.toolStripLabel1.Text = "Select an option below";
            // 
            // tsbNew2
            // 
            this.tsbNew2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbNew2.Image = ((System.Drawing.Image)(resources.GetObject("tsbNew2.Image")));
            this.tsbNew2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbNew2.Name = "tsbNew2";
            this.tsbNew2.Size = new System.Drawing.Size(207, 20);
            this.tsbNew2.Text = "toolStripButton1";
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(912, 706);
            this.Controls.Add(this.splitContainer1);
            this.KeyPreview = true;
            this.MaximumSize = new System.Drawing.Size(3000, 3000);
            this.Name = "MainForm";
            this.Text = "Form1";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MainForm_KeyDown);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnBuy)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        public MainForm()
        {
            Trace.WriteLine("Entered MainForm");
            // Controls must exist before LoadAllForms, because CanContinue writes to lblDaysLeft,
            // btnBuy and the title.
            InitializeComponent();


            Trace.WriteLine("Initalize Util");
            // Created before LoadAllForms because CanContinue calls u.IsValid() as its first step.
            u = new SyriLio.Controls.Util();
            Trace.WriteLine("Loading AllForms");
            LoadAllForms();

        }

        public void LoadAllForms()
        {
            Trace.WriteLine("Entered AllForms");
            Trace.WriteLine("Get ProductVersion");

            //gets version info and trims the build
            string[] cellsPV = this.ProductVersion.Split('.');
            string majMinVersion = cellsPV[0] + "." + cellsPV[1];

            Trace.WriteLine("Setting Formname");

            // The title is set here before CanContinue runs, because CanContinue appends " -
            // Registered", " - Trial Version" or " - Expired" to it.
            this.Text = this.ProductName + " " + majMinVersion;

            Trace.WriteLine("CanContinueBegin");
            if (CanContinue())
            {
                Trace.WriteLine("CanContinueInside");

                Trace.WriteLine("IntervalMelodic");
                intervalMelodic = new frmIntervalMelodic();
                // TopLevel false lets the form be added to Panel2's Controls as an embedded page;
                // removing the border makes it blend into the panel.
                intervalMelodic.TopLevel = false;
                intervalMelodic.FormBorderStyle = FormBorderStyle.None;

                Trace.WriteLine("IntervalHarmoinc");
                intervalHarmonic = new frmIntervalHarmonic ();
                intervalHarmonic.TopLevel = false;
                intervalHarmonic.FormBorderStyle = FormBorderStyle.None;

                Trace.WriteLine("Chord");
                chord = new frmChord();
                chord.TopLevel = false;
                chord.FormBorderStyle = FormBorderStyle.None;

                Trace.WriteLine("Scale");
                scale = new frmScale();
                scale.TopLevel = false;
                scale.FormBorderStyle = FormBorderStyle.None;

                Trace.WriteLine("Score");
                score = new frmScore();
                score.TopLevel = false;
                score.FormBorderStyle = FormBorderStyle.None;

                Trace.WriteLine("Help");
                // Help is left top-level because tsbHelp_Click opens it with ShowDialog, which
                // needs a top-level form.
                help = new frmHelp();

                Trace.WriteLine("Start");
                start = new frmStart();
                start.TopLevel = false;
                start.FormBorderStyle = FormBorderStyle.None;
                // The Start page's auto button is wired here so the main form can drive the four
                // quiz pages in sequence.
                start.btnStartAuto.Click += new System.EventHandler(btnStartAuto_Click);

                Trace.WriteLine("Option");
                option = new frmOption();
                option.TopLevel = false;
                option.FormBorderStyle = FormBorderStyle.None;

                Trace.WriteLine("Add forms to control");
                splitContainer1.Panel2.Controls.Add(start);
                splitContainer1.Panel2.Controls.Add(intervalMelodic);
                splitContainer1.Panel2.Controls.Add(intervalHarmonic);
                splitContainer1.Panel2.Controls.Add(chord);
                splitContainer1.Panel2.Controls.Add(scale);
                splitContainer1.Panel2.Controls.Add(score);
                splitContainer1.Panel2.Controls.Add(option);
                Trace.WriteLine("Click Start");
                // Calling the click handler directly does not raise toolStrip1's ItemClicked, so
                // the checked state and checkedButton are set by hand.
                tsbStart.Checked = true;
                tsbStart_Click(this, EventArgs.Empty);
                checkedButton = tsbStart;
            }
            else
            {
                // On a failed check no pages exist, so disabling the toolbar keeps its handlers
                // from touching null forms.
                toolStrip1.Enabled = false;
            }

        }

        /// <summary>
        /// Starts a guided run: all four quiz pages enter auto mode, the melodic page is shown and
        /// the toolbar is locked until tsbScore_Click re-enables it.
        /// </summary>
        private void btnStartAuto_Click(object sender, EventArgs e)
        {
            intervalMelodic.AutoMode = true;
            intervalHarmonic.AutoMode = true;
            chord.AutoMode = true;
            scale.AutoMode = true;

            tsbIntervalMelodic_Click(this, EventArgs.Empty);
            toolStrip1.Enabled = false;

            // Each handler advances only when its page is complete and still in AutoMode, so
            // manual practice after the run does not jump pages.
            intervalMelodic.QuestionAnswered += new QuestionAnsweredHandler(intervalMelodic_QuestionAnswered);
            intervalHarmonic.QuestionAnswered += new QuestionAnsweredHandler(intervalHarmonic_QuestionAnswered);
            chord.QuestionAnswered += new QuestionAnsweredHandler(chord_QuestionAnswered);
            scale.QuestionAnswered += new QuestionAnsweredHandler(scale_QuestionAnswered);

        }

        private void intervalHarmonic_QuestionAnswered(object sender, EventArgs e)
        {
            // Example: with NumberOfQuestions at 10, answers of 7 right and 3 wrong give 10 >= 10,
            // so the chord page opens next.
            if ((intervalHarmonic.QuestionsRight + intervalHarmonic.QuestionsWrong >= intervalHarmonic.NumberOfQuestions) && intervalHarmonic.AutoMode)
            {
                tsbChord_Click(this, EventArgs.Empty);
            }
        }

        private void chord_QuestionAnswered(object sender, EventArgs e)
        {
            if ((chord.QuestionsRight + chord.QuestionsWrong >= chord.NumberOfQuestions) && chord.AutoMode)
            {
                tsbScale_Click(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// First link of the chain: melodic, then harmonic, then chord, then scale, then score.
        /// </summary>
        private void intervalMelodic_QuestionAnswered(object sender, EventArgs e)
        {
            if ((intervalMelodic.QuestionsRight + intervalMelodic.QuestionsWrong >= intervalMelodic.NumberOfQuestions) && intervalMelodic.AutoMode)
            {
                tsbIntervalHarmonic_Click(this, EventArgs.Empty);
            }
        }

        private void scale_QuestionAnswered(object sender, EventArgs e)
        {
            if ((scale.QuestionsRight + scale.QuestionsWrong >= scale.NumberOfQuestions) && scale.AutoMode)
            {
                // Opening the score page also ends auto mode; the chart is then set to the summary
                // view for the first segment and drawn through the score form's button handler.
                tsbScore_Click(this, EventArgs.Empty);
                score.cmbChart.SelectedValue = "Summary";
                score.cmbSegment.SelectedIndex = 0;
                score.kryptonButton1_Click(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Keeps a single highlighted page button for mouse clicks; separators and the label are
        /// not ToolStripButton and are ignored.
        /// </summary>
        private void toolStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Help is excluded because it opens as a dialog and unchecks itself, so the page
            // button underneath should stay checked.
            if (e.ClickedItem.GetType() == typeof(ToolStripButton) &&
                (((ToolStripButton)e.ClickedItem) != this.tsbHelp) )
            {
                if (checkedButton != null)
                {
                    checkedButton.Checked = false;
                }
                ToolStripButton ctrl = (ToolStripButton)e.ClickedItem;
                checkedButton = ctrl;
            }
        }

        /// <summary>
        /// Every page handler shows its page and hides all the others, help included; a new page
        /// needs a Hide call added to each of them.
        /// </summary>
        private void tsbIntervalMelodic_Click(object sender, EventArgs e)
        {
            intervalMelodic.QuestionText = "Melodic Intervals";
            intervalMelodic.Show();
            intervalHarmonic.Hide();
            chord.Hide();
            scale.Hide();
            score.Hide();
            start.Hide();
            option.Hide();
            help.Hide();
        }

        private void tsbChord_Click(object sender, EventArgs e)
        {
            chord.QuestionText = "Chords";
            chord.Show();
            intervalHarmonic.Hide();
            intervalMelodic.Hide ();
            scale.Hide();
            score.Hide();
            start.Hide();
            option.Hide();
            help.Hide();
        }

        private void tsbScale_Click(object sender, EventArgs e)
        {
            scale.QuestionText = "Scales";
            scale.Show();
            intervalHarmonic.Hide();
            intervalMelodic.Hide();
            chord.Hide();
            score.Hide();
            start.Hide();
            option.Hide();
            help.Hide();
        }

        /// <summary>
        /// Shown both by the user and at the end of an auto run.
        /// </summary>
        private void tsbScore_Click(object sender, EventArgs e)
        {
            score.Show();
            intervalHarmonic.Hide();
            intervalMelodic.Hide();
            chord.Hide();
            scale.Hide();
            start.Hide();
            option.Hide();
            help.Hide();
            // A disabled toolbar means an auto run just finished, so it is re-enabled and the
            // highlight moves from Start to Score.
            if (!toolStrip1.Enabled)
            {
                toolStrip1.Enabled = true;
                tsbStart.Checked = false;
                tsbScore.Checked = true;
                checkedButton = tsbScore;
            }
            // Every visit to the score page clears all four pages' counters and AutoMode, so the
            // next run, manual or automatic, starts from question zero.
            intervalMelodic.QuestionsRight = 0;
            intervalMelodic.QuestionsWrong = 0;
            intervalMelodic.CurrentQuestion = 0;
            intervalMelodic.AutoMode = false;
            intervalHarmonic.QuestionsRight = 0;
            intervalHarmonic.QuestionsWrong = 0;
            intervalHarmonic.CurrentQuestion = 0;
            intervalHarmonic.AutoMode = false;
            chord.QuestionsRight = 0;
            chord.QuestionsWrong = 0;
            chord.CurrentQuestion = 0;
            chord.AutoMode = false;
            scale.QuestionsRight = 0;
            scale.QuestionsWrong = 0;
            scale.CurrentQuestion = 0;
            scale.AutoMode = false;
        }

        private void tsbStart_Click(object sender, EventArgs e)
        {
            start.Show();
            intervalHarmonic.Hide();
            intervalMelodic.Hide();
            chord.Hide();
            scale.Hide();
            score.Hide();
            option.Hide();
            help.Hide();
        }

        private void tsbOptions_Click(object sender, EventArgs e)
        {
            option.Show();
            intervalHarmonic.Hide();
            start.Hide();
            intervalMelodic.Hide();
            chord.Hide();
            scale.Hide();
            score.Hide();
            help.Hide();
        }

        /// <summary>
        /// Returns true when registered or still in the trial period; an expired trial or any
        /// exception returns false, which leaves the app with a disabled toolbar.
        /// </summary>
        public bool CanContinue()
        {
            Trace.WriteLine("IsValidBegin");
            bool bReg = u.IsValid();
            Trace.WriteLine("IsValidEnd");
            // A registered copy hides the trial label and buy button and skips the install-date
            // logic entirely.
            if (bReg)
            {
                lblDaysLeft.Visible = false;
                btnBuy.Visible = false;
                this.Text += " - Registered";
                return true;
            }
            const int cMaxTrialDaysAllowed = 15;

            Trace.WriteLine("Getting Config");
            string sInstallDate = "";
            DateTime installDate = DateTime.Now;

            // Any failure reading, writing or parsing the stored date is caught and logged below,
            // and the method falls through to return false.
            try
            {
                //get install date - if empty (no config value stored), set current date
                sInstallDate = SyriLio.Data.DB.GetConfig("INSTALLDATE");
                Trace.WriteLine("d:" + sInstallDate.ToString());
                // A value shorter than two characters counts as not stored, so the current time
                // becomes the install date on first run.
                if (sInstallDate.Length < 2)
                {
                    // The "u" format appends a Z; trimming it keeps Convert.ToDateTime from
                    // reading the local time as UTC and shifting it.
                    string strNow = DateTime.Now.ToString("u").TrimEnd('Z');
                    Trace.WriteLine("Setting installdate:" + strNow);
                    SyriLio.Data.DB.SetConfig("INSTALLDATE", strNow);
                }

                // Read back from storage so the first run parses the same string that later runs
                // will see.
                sInstallDate = SyriLio.Data.DB.GetConfig("INSTALLDATE");
                Trace.WriteLine("d2:" + sInstallDate.ToString());
                // Parsing uses the current culture's rules for the stored text.
                installDate = Convert.ToDateTime(sInstallDate);
                Trace.WriteLine("installDate: " + installDate.ToString());
                //calculate days left
                TimeSpan difTime = DateTime.Now - installDate;
                // TimeSpan.Days truncates: installed 14 days and 20 hours ago gives 14, so days is
                // 1 and the label reads "1 Trial days left"; at 15 whole days days is 0 and the
                // trial has expired.
                int days = cMaxTrialDaysAllowed - difTime.Days;

                //if threshold met, close down, else ok, continue
                if (days > 0)
                {
                    this.Text += " - Trial Version";
                    lblDaysLeft.Text = days.ToString() + " Trial days left";
                    return true;
                }
                else
                {
                    // The expired page is embedded in Panel2 like the other pages, and the method
                    // still returns false below.
                    this.Text += " - Expired";
                    lblDaysLeft.Text = "EXPIRED!";
                    frmExpired frmE = new frmExpired();
                    frmE.TopLevel = false;
                    frmE.FormBorderStyle = FormBorderStyle.None;

                    splitContainer1.Panel2.Controls.Add(frmE);
                    frmE.Show();
                }
            }
            catch (Exception ex)
            {
                // Logs the install date as it stood (DateTime.Now if parsing never succeeded)
                // together with the exception.
                Trace.WriteLine(installDate.ToString() + " - " + ex.ToString());
            }
            return false;
        }

        private void btnBuy_Click(object sender, EventArgs e)
        {
            // After a successful purchase the app exits and launches its own executable again, so
            // the constructor reruns CanContinue from scratch.
            if (u.Buy())
            {
                Application.Exit();
                System.Diagnostics.Process.Start(Application.ExecutablePath);
            }
            else
            {
                MessageBox.Show("If you have a problem, please contact support@vendor.example");
            }
        }

        /// <summary>
        /// Checks each section in order with exact equality; when several are complete, the later
        /// page shown wins, and a finished scale page also shows a message.
        /// </summary>
        public void StartAuto()
        {
            if (intervalMelodic.QuestionsRight + intervalMelodic.QuestionsWrong == intervalMelodic.NumberOfQuestions)
            {
                tsbIntervalHarmonic_Click(this, EventArgs.Empty);
            }
            if (intervalHarmonic.QuestionsRight + intervalHarmonic.QuestionsWrong == intervalHarmonic.NumberOfQuestions)
            {
                tsbChord_Click(this, EventArgs.Empty);
            }
            if (chord.QuestionsRight + chord.QuestionsWrong == chord.NumberOfQuestions)
            {
                tsbScale_Click(this, EventArgs.Empty);
            }
            if (scale.QuestionsRight + scale.QuestionsWrong == scale.NumberOfQuestions)
            {
                MessageBox.Show("Fin.");
            }

        }

        /// <summary>
        /// Shows the harmonic page, used both by the toolbar and by the melodic page's auto-run
        /// handler.
        /// </summary>
        private void tsbIntervalHarmonic_Click(object sender, EventArgs e)
        {
            intervalHarmonic.QuestionText = "Harmonic Intervals";
            intervalHarmonic.Show();
            start.Hide();
            intervalMelodic.Hide();
            chord.Hide();
            scale.Hide();
            score.Hide();
            option.Hide();
            help.Hide();
        }

        /// <summary>
        /// Keyboard counterpart of toolStrip1_ItemClicked, needed because calling the handlers
        /// directly never raises ItemClicked.
        /// </summary>
        private void CheckButton(ToolStripButton tsb)
        {
            if (checkedButton != null)
            {
                checkedButton.Checked = false;
            }
            checkedButton = tsb;
            tsb.Checked = true;
        }

        //D1-D8 shortcuts as menu choices
        private void MainForm_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview lets the form see keys first, but when CanContinue failed the pages were
            // never created, so shortcuts are ignored.
            if (start == null)
            {
                return;
            }
            // Keys D1 to D7 mirror the toolbar order from Start to Options.
            switch (e.KeyValue)
            {
                case (int)Keys.D1:
                    tsbStart_Click(this, EventArgs.Empty);
                    this.CheckButton(this.tsbStart );
                    break;
                case (int)Keys.D2:
                    tsbIntervalMelodic_Click(this, EventArgs.Empty);
                    this.CheckButton(this.tsbIntervalMelodic);
                    break;
                case (int)Keys.D3:
                    tsbIntervalHarmonic_Click(this, EventArgs.Empty);
                    this.CheckButton(this.tsbIntervalHarmonic);
                    break;
                case (int)Keys.D4:
                    tsbChord_Click(this, EventArgs.Empty);
                    this.CheckButton(this.tsbChord );
                    break;
                case (int)Keys.D5:
                    tsbScale_Click(this, EventArgs.Empty);
                    this.CheckButton(this.tsbScale );
                    break;
                case (int)Keys.D6:
                    tsbScore_Click(this, EventArgs.Empty);
                    this.CheckButton(this.tsbScore );
                    break;
                case (int)Keys.D7:
                    tsbOptions_Click(this, EventArgs.Empty);
                    this.CheckButton(this.tsbOptions );
                    break;
                // Help gets no CheckButton call because it is modal and should not take over the
                // page highlight.
                case (int)Keys.D8:
                    tsbHelp_Click(this, EventArgs.Empty);
                    break;

            }
        }

        private void tsbHelp_Click(object sender, EventArgs e)
        {
            // CheckOnClick would leave the button checked after the click, so it is cleared before
            // the modal dialog opens.
            this.tsbHelp.Checked = false;
            // ShowDialog blocks until the help form closes; the current page stays shown beneath
            // it.
            help.ShowDialog();
        }
    }
}
