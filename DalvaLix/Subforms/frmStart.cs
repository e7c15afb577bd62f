/*
 * Shows a welcome page with a Help button and a highlighted Begin Daily Training button, and puts
 * keyboard focus on that start button on Load and again each time the form becomes visible.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

using SyriLio.Core;
namespace DalvaLix.Subforms
{
    public class frmStart : System.Windows.Forms.Form
    {
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel1;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel2;
        public ComponentFactory.Krypton.Toolkit.KryptonButton btnHelp;
        public ComponentFactory.Krypton.Toolkit.KryptonButton btnStartAuto;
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmStart));
            this.kryptonLabel1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel2 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.btnHelp = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.btnStartAuto = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnHelp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnStartAuto)).BeginInit();
            this.SuspendLayout();
            // 
            // kryptonLabel1
            // 
            this.kryptonLabel1.DirtyPaletteCounter = 2;
            this.kryptonLabel1.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.TitleControl;
            this.kryptonLabel1.Location = new System.Drawing.Point(165, 12);
            this.kryptonLabel1.Name = "kryptonLabel1";
            this.kryptonLabel1.Size = new System.Drawing.Size(188, 24);
            this.kryptonLabel1.TabIndex = 3;
            this.kryptonLabel1.Text = "Welcome to SyriLio";
            this.kryptonLabel1.Values.ExtraText = "";
            this.kryptonLabel1.Values.Image = null;
            this.kryptonLabel1.Values.Text = "Welcome to SyriLio";
            // 
            // kryptonLabel2
            // 
            this.kryptonLabel2.DirtyPaletteCounter = 3;
            this.kryptonLabel2.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalPanel;
            this.kryptonLabel2.Location = new System.Drawing.Point(140, 70);
            this.kryptonLabel2.Name = "kryptonLabel2";
            this.kryptonLabel2.Size = new System.Drawing.Size(268, 29);
            this.kryptonLabel2.TabIndex = 4;
            this.kryptonLabel2.Text = "Use the button below to do your daily ear training.\r\nYou can use the Help button" +
    " for further instructions.\r\n";
            this.kryptonLabel2.Values.ExtraText = "";
            this.kryptonLabel2.Values.Image = null;
            this.kryptonLabel2.Values.Text = "Use the button below to do your daily ear training.\r\nYou can use the Help button" +
    " for further instructions.\r\n";
            // 
            // btnHelp
            // 
            this.btnHelp.DirtyPaletteCounter = 5;
            this.btnHelp.Location = new System.Drawing.Point(596, 30);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(90, 25);
            this.btnHelp.TabIndex = 13;
            this.btnHelp.Text = "Help";
            this.btnHelp.Values.ExtraText = "";
            this.btnHelp.Values.Image = null;
            this.btnHelp.Values.ImageStates.ImageCheckedNormal = null;
            this.btnHelp.Values.ImageStates.ImageCheckedPressed = null;
            this.btnHelp.Values.ImageStates.ImageCheckedTracking = null;
            this.btnHelp.Values.Text = "Help";
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // btnStartAuto
            // 
            this.btnStartAuto.DirtyPaletteCounter = 16;
            this.btnStartAuto.Location = new System.Drawing.Point(165, 124);
            this.btnStartAuto.Name = "btnStartAuto";
            this.btnStartAuto.OverrideDefault.Back.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.btnStartAuto.OverrideDefault.Back.Color2 = System.Drawing.Color.Lime;
            this.btnStartAuto.Size = new System.Drawing.Size(200, 25);
            this.btnStartAuto.StateNormal.Back.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.btnStartAuto.StateNormal.Back.Color2 = System.Drawing.Color.Lime;
            this.btnStartAuto.TabIndex = 14;
            this.btnStartAuto.Text = "Begin Daily Training";
            this.btnStartAuto.Values.ExtraText = "";
            this.btnStartAuto.Values.Image = ((System.Drawing.Image)(resources.GetObject("btnStart.Values.Image")));
            this.btnStartAuto.Values.ImageStates.ImageCheckedNormal = null;
            this.btnStartAuto.Values.ImageStates.ImageCheckedPressed = null;
            this.btnStartAuto.Values.ImageStates.ImageCheckedTracking = null;
            this.btnStartAuto.Values.Text = "Begin Daily Training";
            // 
            // frmStart
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(236)))), ((int)(((byte)(255)))));
            this.ClientSize = new System.Drawing.Size(792, 466);
            this.Controls.Add(this.btnStartAuto);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.kryptonLabel2);
            this.Controls.Add(this.kryptonLabel1);
            this.Name = "frmStart";
            this.Text = "frmBegin";
            this.VisibleChanged += new System.EventHandler(this.frmStart_VisibleChanged);
            this.Load += new System.EventHandler(this.frmStart_Load);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnHelp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnStartAuto)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        public frmStart()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }


        private void btnHelp_Click(object sender, System.EventArgs e)
        {
            // Opens help topic node3 modally, then disposes the form, since ShowDialog leaves it
            // undisposed.
            Form frm = new frmHelp("node3");
            frm.ShowDialog();
            frm.Dispose();
        }

        private void frmStart_VisibleChanged(object sender, System.EventArgs e)
        {
            // Load fires only once, so this handler restores focus to the start button on every
            // later show.
            if (this.Visible) { this.btnStartAuto.Focus(); }
            
        }

        private void frmStart_Load(object sender, System.EventArgs e)
        {
            // Sets the start button as the focused control for the first showing.
            this.btnStartAuto.Focus();
        }

        
    }

}
