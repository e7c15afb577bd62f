/*
 * Pairs a key drop-down bound to DB.GetKeys with an octave spinner running from 0 to 8, and
 * converts between them and a Note. The key list's values must be Key enum names, because the
 * getter parses SelectedValue with Enum.Parse and the setter selects by Pitch.ToString(). Hiding
 * the octave only hides the spinner; its value still goes into Note.
 */
using System;
using System.Windows.Forms;
using SyriLio.Core;
using SyriLio.Data;

namespace SyriLio.Controls
{
	/// <summary>
	/// Chooses a note: its key from a list and, where ShowOctave is set, its octave.
	/// </summary>
	public class NoteSelector : UserControl
	{
		private ComboBox cmbKey = new ComboBox();
		private NumericUpDown udOctave = new NumericUpDown();
		private bool showOctave = true;

		public NoteSelector()
		{
			cmbKey.DropDownStyle = ComboBoxStyle.DropDownList;
			cmbKey.Dock = DockStyle.Left;
			cmbKey.Width = 55;
			cmbKey.DisplayMember = "Display";
			cmbKey.ValueMember = "Value";
			cmbKey.DataSource = DB.GetKeys();
			udOctave.Dock = DockStyle.Fill;
			udOctave.Maximum = 8;
			Controls.Add(udOctave);
			Controls.Add(cmbKey);
		}

		public bool ShowOctave
		{
			get { return showOctave; }
			set
			{
				showOctave = value;
				udOctave.Visible = value;
			}
		}

		public Note Note
		{
			get { return new Note((Key) Enum.Parse(typeof(Key), (String) cmbKey.SelectedValue), (Int32) udOctave.Value); }
			set
			{
				cmbKey.SelectedValue = value.Pitch.ToString();
				// An octave outside 0 to 8 makes NumericUpDown throw ArgumentOutOfRangeException.
				udOctave.Value = value.Octave;
			}
		}
	}
}
