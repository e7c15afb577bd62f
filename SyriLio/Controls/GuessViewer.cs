using System;
using System.Drawing;
using System.Windows.Forms;
using SyriLio.Core;

namespace SyriLio.Controls
{
	/// <summary>
	/// The list of guesses of the current question. Each Refresh adds the current Guess, marked
	/// right or wrong against Answer, while the viewer is enabled: Mono also refreshes a control
	/// when it is enabled, disabled or shown, and those refreshes add nothing.
	/// </summary>
	public class GuessViewer : UserControl
	{
		private NoteCollection guess;
		private NoteCollection answer;
		private ListView list = new ListView();

		public GuessViewer()
		{
			list.Dock = DockStyle.Fill;
			list.View = View.Details;
			list.Columns.Add("Guess", 180);
			list.Columns.Add("Outcome", 80);
			Controls.Add(list);
		}

		public NoteCollection Guess
		{
			get { return guess; }
			set { guess = value; }
		}

		public NoteCollection Answer
		{
			get { return answer; }
			set { answer = value; }
		}

		public void Reset()
		{
			list.Items.Clear();
		}

		public override void Refresh()
		{
			if (Enabled && guess != null && guess.Count > 0)
			{
				bool right = guess.Equals(answer);
				ListViewItem item = new ListViewItem(new String[] { guess.ToString(), right ? "Correct!" : "Wrong" });
				item.ForeColor = right ? Color.Green : Color.Red;
				list.Items.Add(item);
			}
			base.Refresh();
		}
	}
}
