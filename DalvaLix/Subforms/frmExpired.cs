/*
 * Shows a single fixed message saying the trial is over and pointing to BUY NOW!; the form only
 * lays out that label.
 */
using System;
using System.Windows.Forms;

namespace DalvaLix.Subforms
{
    /// <summary>
    /// Shown in place of the pages when the trial has run out.
    /// </summary>
    public class frmExpired : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label lblExpired;

        public frmExpired()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.lblExpired = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblExpired
            // 
            this.lblExpired.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.lblExpired.Location = new System.Drawing.Point(40, 40);
            this.lblExpired.Name = "lblExpired";
            this.lblExpired.Size = new System.Drawing.Size(600, 80);
            this.lblExpired.Text = "Your 15-day trial has expired.\r\nUse BUY NOW! to buy a licence and go on training.";
            // 
            // frmExpired
            // 
            this.BackColor = System.Drawing.Color.FromArgb(222, 236, 255);
            this.ClientSize = new System.Drawing.Size(792, 466);
            this.Controls.Add(this.lblExpired);
            this.Name = "frmExpired";
            this.Text = "frmExpired";
            this.ResumeLayout(false);
        }
    }
}
