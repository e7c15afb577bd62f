/*
 * Runs a scale-recognition quiz on a QuestionForm. CreateNewAnswer chooses a random scale formula,
 * builds it on the configured root note and keeps its notes as the Answer. Guesses come from
 * buttonList1 clicks or from F1 to F13. Each guess is checked against the Answer and recorded in
 * the Guesses list. A correct guess stores a score and raises QuestionAnswered. Input stays
 * disabled after Load and whenever the form is shown, until CreateNewAnswer enables it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

using SyriLio.Core;
using SyriLio.Data;
namespace DalvaLix.Subforms
{
    public class frmScale : QuestionForm
    {
        /// <summary>
        /// Records this question's guesses as scale name and outcome; CreateNewAnswer clears it.
        /// </summary>
        public System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.ColumnHeader colScale;
        private System.Windows.Forms.ColumnHeader colOutcome;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup kryptonHeaderGroup2;
        /// <summary>
        /// Each button's Tag is expected to be a Scale, which the click handler casts back.
        /// </summary>
        private SyriLio.Controls.ButtonList buttonList1;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Managed components are disposed only when disposing is true, before the base
                // form's own cleanup.
                if (components != null)
                {
                    components.Dispose();
                }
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmScale));
            this.kryptonHeaderGroup2 = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.listView1 = new System.Windows.Forms.ListView();
            this.colScale = new System.Windows.Forms.ColumnHeader();
            this.colOutcome = new System.Windows.Forms.ColumnHeader();
            this.buttonList1 = new SyriLio.Controls.ButtonList();
            ((System.ComponentModel.ISupportInitialize)(this.btnSkip)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnHelp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup2.Panel)).BeginInit();
            this.kryptonHeaderGroup2.Panel.SuspendLayout();
            this.kryptonHeaderGroup2.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnSkip
            // 
            this.btnSkip.DirtyPaletteCounter = 17;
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
            // kryptonHeaderGroup2
            // 
            this.kryptonHeaderGroup2.DirtyPaletteCounter = 12;
            this.kryptonHeaderGroup2.Location = new System.Drawing.Point(215, 100);
            this.kryptonHeaderGroup2.Name = "kryptonHeaderGroup2";
            // 
            // kryptonHeaderGroup2.Panel
            // 
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.listView1);
            this.kryptonHeaderGroup2.Size = new System.Drawing.Size(186, 428);
            this.kryptonHeaderGroup2.TabIndex = 12;
            this.kryptonHeaderGroup2.Text = "Guesses";
            this.kryptonHeaderGroup2.ValuesPrimary.Description = "";
            this.kryptonHeaderGroup2.ValuesPrimary.Heading = "Guesses";
            this.kryptonHeaderGroup2.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("kryptonHeaderGroup2.ValuesPrimary.Image")));
            this.kryptonHeaderGroup2.ValuesSecondary.Description = "";
            this.kryptonHeaderGroup2.ValuesSecondary.Heading = "Description";
            this.kryptonHeaderGroup2.ValuesSecondary.Image = null;
            // 
            // listView1
            // 
            this.listView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colScale,
            this.colOutcome});
            this.listView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView1.Location = new System.Drawing.Point(0, 0);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(184, 384);
            this.listView1.TabIndex = 0;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            // 
            // colScale
            // 
            this.colScale.Text = "Scale";
            this.colScale.Width = 114;
            // 
            // colOutcome
            // 
            this.colOutcome.Text = "Outcome";
            this.colOutcome.Width = 69;
            // 
            // buttonList1
            // 
            this.buttonList1.AutoSize = true;
            this.buttonList1.DataSource = null;
            this.buttonList1.Location = new System.Drawing.Point(5, 100);
            this.buttonList1.Name = "buttonList1";
            this.buttonList1.Size = new System.Drawing.Size(138, 428);
            this.buttonList1.TabIndex = 11;
            this.buttonList1.Load += new System.EventHandler(this.buttonList1_Load);
            this.buttonList1.ButtonClicked += new SyriLio.Controls.ButtonList.ButtonClickedEventHandler(this.buttonList1_ButtonClicked);
            // 
            // frmScale
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(792, 566);
            this.Controls.Add(this.kryptonHeaderGroup2);
            this.Controls.Add(this.buttonList1);
            this.Name = "frmScale";
            this.Text = "frmScale";
            this.VisibleChanged += new System.EventHandler(this.frmScale_VisibleChanged);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmScale_KeyDown);
            this.Load += new System.EventHandler(this.frmScale_Load);
            this.Controls.SetChildIndex(this.buttonList1, 0);
            this.Controls.SetChildIndex(this.kryptonHeaderGroup2, 0);
            ((System.ComponentModel.ISupportInitialize)(this.btnSkip)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnHelp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup2.Panel)).EndInit();
            this.kryptonHeaderGroup2.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup2)).EndInit();
            this.kryptonHeaderGroup2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        public frmScale()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // when using ButtonList control, you need to at least set the DataSource to a list 
            // of Functions/Items, and the dataType to the type of object stored in that list
        }

        /// <summary>
        /// Binds the list to every scale before any question exists, with both input areas
        /// disabled.
        /// </summary>
        private void frmScale_Load(object sender, System.EventArgs e)
        {
            buttonList1.dataType = FormulaType.Scale;
            buttonList1.DataSource = SyriLio.Data.DB.GetScales();
            buttonList1.Enabled = false;
            kryptonHeaderGroup2.Enabled = false;
        }

        protected override void CreateNewAnswer()
        {
            base.CreateNewAnswer();
            
            
            buttonList1.Enabled = true;
            // Drops the last question's guess rows.
            listView1.Items.Clear();
            listView1.Refresh();
            kryptonHeaderGroup2.Enabled = true;

            Note randomRoot = SyriLio.Data.Config.GetRootNote();
            FormulaCollection myScales = SyriLio.Data.DB.GetFormulas(FormulaType.Scale);
            Random random = new Random();
            // The index runs from 0 to Count-1; with 7 scale formulas it is 0 to 6.
            int index = random.Next(myScales.Count);
            string shortName = myScales[index].ShortName;

            // The chosen formula, looked up again by short name, is applied to the configured root
            // note; its Notes are the Answer.
            Scale newscale = new Scale(randomRoot, SyriLio.Data.DB.GetFormula(FormulaType.Scale, shortName));

            this.Answer = newscale.Notes;
        }

        private void buttonList1_ButtonClicked(object sender, System.EventArgs e)
        {
            // The 'sender' object is the selected button (Krypton Button control)
            KryptonButton selectedButton = (KryptonButton)sender;
            // A Tag that is not a Scale makes this cast throw.
            Scale newscale = (Scale)selectedButton.Tag;
            SyriLio.Controls.Util u = new SyriLio.Controls.Util();
            if (u.CapsLock())
            {
                // When CapsLock() is true the scale is only played; no guess, log row or score is
                // recorded.
                u.Play(newscale.Notes);
                
            }
            else
            {
                // Buttons disabled by an earlier wrong guess cannot count as a new guess.
                if (selectedButton.Enabled)
                {
                    this.GuessCount++;
                    string sOutcome = "";
                    // A guess is right when the chosen scale's Notes equal the stored Answer.
                    if (newscale.Notes.Equals(this.Answer))
                    {
                        this.buttonList1.Reset();
                        this.IsInQuestion(false);
                        sOutcome = "Correct!";
                        // Only a first-guess success adds to QuestionsRight. A failed first guess
                        // adds to QuestionsWrong, and later guesses leave both tallies alone. For
                        // example, wrong then right gives GuessCount 2, one more wrong and a
                        // stored score of 2.
                        if (this.GuessCount == 1)
                        {
                            this.QuestionsRight++;
                        }
                        // The score is stored under the category and the formula's short name,
                        // with the guesses it took.
                        SyriLio.Data.DB.SetScore("Scale", newscale.Formula.ShortName, this.GuessCount);
                        OnQuestionAnswered(EventArgs.Empty);
                    }
                    else
                    {
                        // The wrong scale's button stays disabled for the rest of this question.
                        this.buttonList1.DisableButton(selectedButton.Name);
                        this.IsInQuestion(true);
                        sOutcome = "Wrong";
                        if (this.GuessCount == 1)
                        {
                            this.QuestionsWrong++;
                        }
                    }

                    ListViewItem lvi = new ListViewItem(new string[] { newscale.Notes.Name, sOutcome });
                    this.listView1.Items.Add(lvi);
                }
            }
        }


        private void frmScale_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            int keyCode = (int)e.KeyCode;
            // Key codes F1 to F13 are consecutive, so F1 maps to index 0 and F4 to index 3.
            int buttonpressed = keyCode - (int)Keys.F1;
            int buttons = this.buttonList1.ButtonIDs.Count;
            if ((keyCode >= (int)Keys.F1) && (keyCode <= (int)Keys.F13))
            {
                if (keyCode == (int)Keys.F11) { e.Handled = true; }
                // Keys past the last button are ignored; with 10 buttons, F11 to F13 do nothing.
                if (buttonpressed < buttons)
                {
                    this.buttonList1.ClickButton(this.buttonList1.ButtonIDs[buttonpressed]);
                } 
            }

        }

        private void buttonList1_Load(object sender, System.EventArgs e)
        {
            

        }

        private void frmScale_VisibleChanged(object sender, System.EventArgs e)
        {
            // Each time the form is shown, input is locked until CreateNewAnswer runs.
            if (this.Visible) { this.Reset(); }
        }

        private void Reset()
        {
            this.buttonList1.Enabled = false;
            this.kryptonHeaderGroup2.Enabled = false;
            this.IsInQuestion(false);
        }

        private void btnHelp_Click(object sender, System.EventArgs e)
        {
            // The modal help form is disposed after it closes, because ShowDialog does not dispose
            // it.
            Form frm = new frmHelp("node7");
            frm.ShowDialog();
            frm.Dispose();
        }
    }
}
