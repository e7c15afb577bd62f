using System;
using System.Collections;
using System.Collections.Specialized;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using SyriLio.Core;
using SyriLio.Data;

namespace SyriLio.Controls
{
	/// <summary>
	/// One button per chord or scale. Set dataType first, then DataSource to a list of
	/// ButtonListData. A click hands the chord or scale on the root note in Config, in the
	/// button's Tag.
	/// </summary>
	public class ButtonList : UserControl
	{
		public delegate void ButtonClickedEventHandler(object sender, EventArgs e);
		public event ButtonClickedEventHandler ButtonClicked;

		public FormulaType dataType = FormulaType.Chord;
		private ArrayList dataSource;
		private StringCollection buttonIDs = new StringCollection();

		public ArrayList DataSource
		{
			get { return dataSource; }
			set
			{
				dataSource = value;
				Controls.Clear();
				buttonIDs.Clear();
				if (value == null)
				{
					return;
				}
				foreach (ButtonListData data in value)
				{
					KryptonButton button = new KryptonButton();
					button.Name = data.ShortName;
					button.Values.Text = data.Text;
					button.SetBounds(0, buttonIDs.Count * 30, 130, 25);
					button.Click += new EventHandler(button_Click);
					Controls.Add(button);
					buttonIDs.Add(data.ShortName);
				}
			}
		}

		/// <summary>
		/// The buttons' ids, in display order.
		/// </summary>
		public StringCollection ButtonIDs
		{
			get { return buttonIDs; }
		}

		public void ClickButton(String id)
		{
			button_Click(Controls[id], EventArgs.Empty);
		}

		public void DisableButton(String id)
		{
			Controls[id].Enabled = false;
		}

		public void Reset()
		{
			foreach (Control c in Controls)
			{
				c.Enabled = true;
			}
		}

		private void button_Click(object sender, EventArgs e)
		{
			KryptonButton button = (KryptonButton) sender;
			Formula formula = DB.GetFormula(dataType, button.Name);
			if (dataType == FormulaType.Chord)
			{
				button.Tag = new Chord(Config.GetRootNote(), formula);
			}
			else
			{
				button.Tag = new Scale(Config.GetRootNote(), formula);
			}
			if (ButtonClicked != null)
			{
				ButtonClicked(button, EventArgs.Empty);
			}
		}
	}
}
