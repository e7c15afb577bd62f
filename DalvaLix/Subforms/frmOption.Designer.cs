namespace DalvaLix.Subforms
{
    partial class frmOption
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmOption));
            this.lblRootNote = new System.Windows.Forms.Label();
            this.lblGeneral = new System.Windows.Forms.Label();
            this.lblIntervals = new System.Windows.Forms.Label();
            this.lblNotes = new System.Windows.Forms.Label();
            this.udSemitones = new System.Windows.Forms.NumericUpDown();
            this.lblSemitones = new System.Windows.Forms.Label();
            this.udNotes = new System.Windows.Forms.NumericUpDown();
            this.cmbScale = new System.Windows.Forms.ComboBox();
            this.lblScale = new System.Windows.Forms.Label();
            this.cmbDirection = new System.Windows.Forms.ComboBox();
            this.lblDirection = new System.Windows.Forms.Label();
            this.nsRoot = new SyriLio.Controls.NoteSelector();
            this.lblRegistration = new System.Windows.Forms.Label();
            this.txtSerial = new System.Windows.Forms.TextBox();
            this.lblSerial = new System.Windows.Forms.Label();
            this.udNumberOfQuestions = new System.Windows.Forms.NumericUpDown();
            this.lblNumberOfQuestions = new System.Windows.Forms.Label();
            this.btnApply = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.llSyriLio = new System.Windows.Forms.LinkLabel();
            ((System.ComponentModel.ISupportInitialize)(this.udSemitones)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udNotes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udNumberOfQuestions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnApply)).BeginInit();
            this.SuspendLayout();
            // 
            // lblRootNote
            // 
            this.lblRootNote.AutoSize = true;
            this.lblRootNote.Location = new System.Drawing.Point(32, 33);
            this.lblRootNote.Name = "lblRootNote";
            this.lblRootNote.Size = new System.Drawing.Size(56, 13);
            this.lblRootNote.TabIndex = 5;
            this.lblRootNote.Text = "Root Note";
            // 
            // lblGeneral
            // 
            this.lblGeneral.AutoSize = true;
            this.lblGeneral.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGeneral.Location = new System.Drawing.Point(12, 9);
            this.lblGeneral.Name = "lblGeneral";
            this.lblGeneral.Size = new System.Drawing.Size(51, 13);
            this.lblGeneral.TabIndex = 0;
            this.lblGeneral.Text = "General";
            // 
            // lblIntervals
            // 
            this.lblIntervals.AutoSize = true;
            this.lblIntervals.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIntervals.Location = new System.Drawing.Point(12, 117);
            this.lblIntervals.Name = "lblIntervals";
            this.lblIntervals.Size = new System.Drawing.Size(56, 13);
            this.lblIntervals.TabIndex = 7;
            this.lblIntervals.Text = "Intervals";
            // 
            // lblNotes
            // 
            this.lblNotes.AutoSize = true;
            this.lblNotes.Location = new System.Drawing.Point(33, 354);
            this.lblNotes.Name = "lblNotes";
            this.lblNotes.Size = new System.Drawing.Size(85, 13);
            this.lblNotes.TabIndex = 8;
            this.lblNotes.Text = "Number of notes";
            this.lblNotes.Visible = false;
            // 
            // udSemitones
            // 
            this.udSemitones.Location = new System.Drawing.Point(175, 142);
            this.udSemitones.Maximum = new decimal(new int[] {
            12,
            0,
            0,
            0});
            this.udSemitones.Name = "udSemitones";
            this.udSemitones.Size = new System.Drawing.Size(81, 20);
            this.udSemitones.TabIndex = 3;
            this.udSemitones.Value = new decimal(new int[] {
            12,
            0,
            0,
            0});
            this.udSemitones.Enter += new System.EventHandler(this.udSemitones_Enter);
            // 
            // lblSemitones
            // 
            this.lblSemitones.AutoSize = true;
            this.lblSemitones.Location = new System.Drawing.Point(32, 144);
            this.lblSemitones.Name = "lblSemitones";
            this.lblSemitones.Size = new System.Drawing.Size(100, 13);
            this.lblSemitones.TabIndex = 11;
            this.lblSemitones.Text = "Semitones from root";
            // 
            // udNotes
            // 
            this.udNotes.Location = new System.Drawing.Point(176, 352);
            this.udNotes.Maximum = new decimal(new int[] {
            12,
            0,
            0,
            0});
            this.udNotes.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.udNotes.Name = "udNotes";
            this.udNotes.Size = new System.Drawing.Size(81, 20);
            this.udNotes.TabIndex = 12;
            this.udNotes.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.udNotes.Visible = false;
            // 
            // cmbScale
            // 
            this.cmbScale.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbScale.FormattingEnabled = true;
            this.cmbScale.Location = new System.Drawing.Point(175, 168);
            this.cmbScale.Name = "cmbScale";
            this.cmbScale.Size = new System.Drawing.Size(141, 21);
            this.cmbScale.TabIndex = 4;
            // 
            // lblScale
            // 
            this.lblScale.AutoSize = true;
            this.lblScale.Location = new System.Drawing.Point(32, 171);
            this.lblScale.Name = "lblScale";
            this.lblScale.Size = new System.Drawing.Size(86, 13);
            this.lblScale.TabIndex = 14;
            this.lblScale.Text = "Notes from scale";
            // 
            // cmbDirection
            // 
            this.cmbDirection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDirection.FormattingEnabled = true;
            this.cmbDirection.Location = new System.Drawing.Point(175, 195);
            this.cmbDirection.Name = "cmbDirection";
            this.cmbDirection.Size = new System.Drawing.Size(141, 21);
            this.cmbDirection.TabIndex = 5;
            // 
            // lblDirection
            // 
            this.lblDirection.AutoSize = true;
            this.lblDirection.Location = new System.Drawing.Point(32, 198);
            this.lblDirection.Name = "lblDirection";
            this.lblDirection.Size = new System.Drawing.Size(49, 13);
            this.lblDirection.TabIndex = 16;
            this.lblDirection.Text = "Direction";
            // 
            // nsRoot
            // 
            this.nsRoot.Location = new System.Drawing.Point(175, 28);
            this.nsRoot.Name = "nsRoot";
            this.nsRoot.ShowOctave = true;
            this.nsRoot.Size = new System.Drawing.Size(81, 22);
            this.nsRoot.TabIndex = 1;
            this.nsRoot.Enter += new System.EventHandler(this.nsRoot_Enter);
            // 
            // lblRegistration
            // 
            this.lblRegistration.AutoSize = true;
            this.lblRegistration.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRegistration.Location = new System.Drawing.Point(12, 228);
            this.lblRegistration.Name = "lblRegistration";
            this.lblRegistration.Size = new System.Drawing.Size(75, 13);
            this.lblRegistration.TabIndex = 18;
            this.lblRegistration.Text = "Registration";
            // 
            // txtSerial
            // 
            this.txtSerial.Location = new System.Drawing.Point(175, 251);
            this.txtSerial.Name = "txtSerial";
            this.txtSerial.Size = new System.Drawing.Size(322, 20);
            this.txtSerial.TabIndex = 6;
            this.txtSerial.Enter += new System.EventHandler(this.txtSerial_Enter);
            // 
            // lblSerial
            // 
            this.lblSerial.AutoSize = true;
            this.lblSerial.Location = new System.Drawing.Point(32, 254);
            this.lblSerial.Name = "lblSerial";
            this.lblSerial.Size = new System.Drawing.Size(73, 13);
            this.lblSerial.TabIndex = 20;
            this.lblSerial.Text = "Serial Number";
            // 
            // udNumberOfQuestions
            // 
            this.udNumberOfQuestions.Location = new System.Drawing.Point(175, 56);
            this.udNumberOfQuestions.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.udNumberOfQuestions.Name = "udNumberOfQuestions";
            this.udNumberOfQuestions.Size = new System.Drawing.Size(81, 20);
            this.udNumberOfQuestions.TabIndex = 2;
            this.udNumberOfQuestions.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.udNumberOfQuestions.Enter += new System.EventHandler(this.udNumberOfQuestions_Enter);
            // 
            // lblNumberOfQuestions
            // 
            this.lblNumberOfQuestions.AutoSize = true;
            this.lblNumberOfQuestions.Location = new System.Drawing.Point(33, 58);
            this.lblNumberOfQuestions.Name = "lblNumberOfQuestions";
            this.lblNumberOfQuestions.Size = new System.Drawing.Size(106, 13);
            this.lblNumberOfQuestions.TabIndex = 22;
            this.lblNumberOfQuestions.Text = "Number of Questions";
            // 
            // btnApply
            // 
            this.btnApply.DirtyPaletteCounter = 15;
            this.btnApply.Location = new System.Drawing.Point(175, 277);
            this.btnApply.Name = "btnApply";
            this.btnApply.OverrideDefault.Back.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.btnApply.OverrideDefault.Back.Color2 = System.Drawing.Color.Lime;
            this.btnApply.Size = new System.Drawing.Size(90, 25);
            this.btnApply.StateNormal.Back.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.btnApply.StateNormal.Back.Color2 = System.Drawing.Color.Lime;
            this.btnApply.TabIndex = 23;
            this.btnApply.Text = "Apply";
            this.btnApply.Values.ExtraText = "";
            this.btnApply.Values.Image = ((System.Drawing.Image)(resources.GetObject("btnStart.Values.Image")));
            this.btnApply.Values.ImageStates.ImageCheckedNormal = null;
            this.btnApply.Values.ImageStates.ImageCheckedPressed = null;
            this.btnApply.Values.ImageStates.ImageCheckedTracking = null;
            this.btnApply.Values.Text = "Apply";
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // llSyriLio
            // 
            this.llSyriLio.AutoSize = true;
            this.llSyriLio.Location = new System.Drawing.Point(32, 318);
            this.llSyriLio.Name = "llSyriLio";
            this.llSyriLio.Size = new System.Drawing.Size(120, 13);
            this.llSyriLio.TabIndex = 24;
            this.llSyriLio.TabStop = true;
            this.llSyriLio.Text = "Visit the product site";
            this.llSyriLio.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llSyriLio_LinkClicked);
            // 
            // frmOption
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(236)))), ((int)(((byte)(255)))));
            this.ClientSize = new System.Drawing.Size(560, 411);
            this.Controls.Add(this.llSyriLio);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.lblNumberOfQuestions);
            this.Controls.Add(this.udNumberOfQuestions);
            this.Controls.Add(this.lblSerial);
            this.Controls.Add(this.txtSerial);
            this.Controls.Add(this.lblRegistration);
            this.Controls.Add(this.lblDirection);
            this.Controls.Add(this.cmbDirection);
            this.Controls.Add(this.lblScale);
            this.Controls.Add(this.cmbScale);
            this.Controls.Add(this.udNotes);
            this.Controls.Add(this.lblSemitones);
            this.Controls.Add(this.udSemitones);
            this.Controls.Add(this.lblNotes);
            this.Controls.Add(this.lblIntervals);
            this.Controls.Add(this.lblGeneral);
            this.Controls.Add(this.lblRootNote);
            this.Controls.Add(this.nsRoot);
            this.Name = "frmOption";
            this.Text = "frmOption";
            this.VisibleChanged += new System.EventHandler(this.frmOption_VisibleChanged);
            this.Load += new System.EventHandler(this.frmOption_Load);
            ((System.ComponentModel.ISupportInitialize)(this.udSemitones)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udNotes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udNumberOfQuestions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnApply)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private SyriLio.Controls.NoteSelector nsRoot;
        private System.Windows.Forms.Label lblRootNote;
        private System.Windows.Forms.Label lblGeneral;
        private System.Windows.Forms.Label lblIntervals;
        private System.Windows.Forms.Label lblNotes;
        private System.Windows.Forms.NumericUpDown udSemitones;
        private System.Windows.Forms.Label lblSemitones;
        private System.Windows.Forms.NumericUpDown udNotes;
        private System.Windows.Forms.ComboBox cmbScale;
        private System.Windows.Forms.Label lblScale;
        private System.Windows.Forms.ComboBox cmbDirection;
        private System.Windows.Forms.Label lblDirection;
        private System.Windows.Forms.Label lblRegistration;
        private System.Windows.Forms.TextBox txtSerial;
        private System.Windows.Forms.Label lblSerial;
        private System.Windows.Forms.NumericUpDown udNumberOfQuestions;
        private System.Windows.Forms.Label lblNumberOfQuestions;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnApply;
        private System.Windows.Forms.LinkLabel llSyriLio;
    }
}
