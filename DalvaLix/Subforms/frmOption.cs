/*
 * Loads the quiz settings from Config and DB into the controls when the form loads, and writes
 * them back when Apply is clicked. If Util reports the stored key invalid and a serial was typed,
 * Apply saves the serial and restarts the application. The inputs' Enter handlers turn off
 * KeyPreview on the active form, and Apply turns it back on.
 */
using System;
using System.Windows.Forms;
using SyriLio.Controls;
using SyriLio.Data;
using SyriLio.Core;

namespace DalvaLix.Subforms
{
    public partial class frmOption : Form
    {
        public frmOption()
        {
            InitializeComponent();
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            // Settings are saved before the key check, so they persist even when the restart
            // branch returns early.
            Config.SetNumberOfQuestions(Convert.ToUInt16(udNumberOfQuestions.Value));
            Config.SetRootNote(nsRoot.Note);
            Config.SetSemitones(Convert.ToInt16(udSemitones.Value));
            Config.SetNotes(Convert.ToInt16(udNotes.Value));
            Config.SetScale(cmbScale.SelectedValue.ToString());
            // Load fills this combo from the Direction values, so its text is a member name that
            // Enum.Parse can read back.
            Direction direction = (Direction)Enum.Parse(typeof(Direction), cmbDirection.Text);
            Config.SetDirection(direction);
            Util u = new Util();
            if (!u.IsValid()) // If invalid current key
            {
                if (txtSerial.Text.Length > 0) // if editing serial number, restarts
                {
                    DB.SetConfig("SERIAL", txtSerial.Text, false);
                    // Exit and then Process.Start launch a fresh instance that reads the new
                    // serial; return skips restoring KeyPreview.
                    Application.Exit();
                    System.Diagnostics.Process.Start(Application.ExecutablePath);
                    return;
                }
            }

            // Restores the KeyPreview that the Enter handlers turned off.
            Form.ActiveForm.KeyPreview = true;
        }

        private void frmOption_Load(object sender, EventArgs e)
        {
            udNumberOfQuestions.Value = Config.GetNumberOfQuestions();
            nsRoot.Note = Config.GetRootNote();
            udSemitones.Value = Convert.ToDecimal(Config.GetSemitones());
            udNotes.Value = Convert.ToDecimal(Config.GetNotes());
            // The display and value members are set before DataSource so that SelectedValue can
            // match the stored scale value.
            cmbScale.DisplayMember = "Key";
            cmbScale.ValueMember = "Value";
            cmbScale.DataSource = DB.GetScalesCmb();
            cmbScale.SelectedValue = Config.GetScale();
            cmbDirection.DataSource = Enum.GetValues(typeof(Direction));
            cmbDirection.Text = Config.GetDirection().ToString();

            Util u = new Util();
            // A valid key shows the stored serial read-only; otherwise the box is left empty and
            // editable for Apply to read.
            if (u.IsValid())
            {
                txtSerial.Text = DB.GetConfig("SERIAL", false);
                txtSerial.Enabled = false;
            }    
            else
            {
                txtSerial.Text = "";
                txtSerial.Enabled = true;
            }
        }

        private void nsRoot_Enter(object sender, EventArgs e)
        {
            // Turned off so the active form does not catch keystrokes meant for this input.
            Form.ActiveForm.KeyPreview = false;
        }

        private void udNumberOfQuestions_Enter(object sender, EventArgs e)
        {
            Form.ActiveForm.KeyPreview = false;
        }

        private void udSemitones_Enter(object sender, EventArgs e)
        {
            Form.ActiveForm.KeyPreview = false;
        }

        private void llSyriLio_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start("http://www.product-site.example");
        }

        private void txtSerial_Enter(object sender, EventArgs e)
        {
            Form.ActiveForm.KeyPreview = false;
        }

        private void frmOption_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible)
            {
                // Puts focus on Apply each time the form is shown, rather than on an input whose
                // Enter handler turns KeyPreview off.
                btnApply.Focus();
            }
       }
    }
}
