/*
 * Lays out thirteen interval buttons, unison to octave, in a column, with Above and Below radio
 * buttons beneath them. Button clicks become IntervalSelectedEvent, while the per-interval Play
 * methods raise IntervalPlayEvent so an interval can be sounded without being selected. When the
 * control becomes enabled, it reloads the direction, the semitone limit and the scale restriction
 * from Config, and reopens all twenty-six interval states. Redraw then combines the checked
 * direction, the limit and IntervalStates to set each button's Enabled flag. Clearing a slot in
 * IntervalStates and calling Redraw keeps that button disabled until the next enable.
 */
using System;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using SyriLio.Core;
using SyriLio.Data;

namespace SyriLio.Controls
{
	/// <summary>
	/// A button per interval, above or below the root. A click selects the interval, a Play call
	/// previews it. Each time the view is enabled a question starts: the direction, the scale and
	/// the semitones are read from Config and every interval is offered again.
	/// </summary>
	public class IntervalView : UserControl
	{
		public delegate void IntervalSelectedEventHandler(object sender, IntervalEventArgs e);
		public delegate void IntervalPlayEventHandler(object sender, IntervalEventArgs e);
		/// <summary>
		/// The event arguments hold only the interval; whether it lies above or below is available
		/// from the public btnAbove and btnBelow.
		/// </summary>
		public event IntervalSelectedEventHandler IntervalSelectedEvent;
		public event IntervalPlayEventHandler IntervalPlayEvent;

		public KryptonButton btnUnison;
		public KryptonButton btnMinorSecond;
		public KryptonButton btnMajorSecond;
		public KryptonButton btnMinorThird;
		public KryptonButton btnMajorThird;
		public KryptonButton btnPerfectFourth;
		public KryptonButton btnDiminishedFifth;
		public KryptonButton btnPerfectFifth;
		public KryptonButton btnMinorSixth;
		public KryptonButton btnMajorSixth;
		public KryptonButton btnMinorSeventh;
		public KryptonButton btnMajorSeventh;
		public KryptonButton btnOctave;
		/// <summary>
		/// Above starts checked. Both radio buttons sit in the same Controls collection, so
		/// checking one unchecks the other.
		/// </summary>
		public RadioButton btnAbove = new RadioButton();
		public RadioButton btnBelow = new RadioButton();

		/// <summary>
		/// The 13 intervals above the root, then the 13 below.
		/// </summary>
		public bool[] IntervalStates = new bool[26];
		/// <summary>
		/// Indexed by the interval's semitone count, which is how AddButton stores and positions
		/// each button.
		/// </summary>
		private KryptonButton[] buttons = new KryptonButton[13];
		private Direction intervalDirection = Direction.Up;
		private Scale restrictToScale;
		/// <summary>
		/// The default of 12 lets every button through until OnEnabledChanged reads the limit from
		/// Config.
		/// </summary>
		private Int32 semitones = 12;

		public IntervalView()
		{
			// Buttons are created in enum order, so button i sits at y = 30·i. The octave spans
			// 360 to 385, just above the radio buttons at 395.
			btnUnison = AddButton(Interval.Unison, new EventHandler(btnUnison_Click));
			btnMinorSecond = AddButton(Interval.MinorSecond, new EventHandler(btnMinorSecond_Click));
			btnMajorSecond = AddButton(Interval.MajorSecond, new EventHandler(btnMajorSecond_Click));
			btnMinorThird = AddButton(Interval.MinorThird, new EventHandler(btnMinorThird_Click));
			btnMajorThird = AddButton(Interval.MajorThird, new EventHandler(btnMajorThird_Click));
			btnPerfectFourth = AddButton(Interval.PerfectFourth, new EventHandler(btnPerfectFourth_Click));
			btnDiminishedFifth = AddButton(Interval.DiminishedFifth, new EventHandler(btnDiminishedFifth_Click));
			btnPerfectFifth = AddButton(Interval.PerfectFifth, new EventHandler(btnPerfectFifth_Click));
			btnMinorSixth = AddButton(Interval.MinorSixth, new EventHandler(btnMinorSixth_Click));
			btnMajorSixth = AddButton(Interval.MajorSixth, new EventHandler(btnMajorSixth_Click));
			btnMinorSeventh = AddButton(Interval.MinorSeventh, new EventHandler(btnMinorSeventh_Click));
			btnMajorSeventh = AddButton(Interval.MajorSeventh, new EventHandler(btnMajorSeventh_Click));
			btnOctave = AddButton(Interval.Octave, new EventHandler(btnOctave_Click));
			btnAbove.Text = "Above";
			btnAbove.Checked = true;
			btnAbove.SetBounds(0, 395, 65, 24);
			btnBelow.Text = "Below";
			btnBelow.SetBounds(68, 395, 65, 24);
			btnAbove.CheckedChanged += new EventHandler(direction_CheckedChanged);
			btnBelow.CheckedChanged += new EventHandler(direction_CheckedChanged);
			Controls.Add(btnAbove);
			Controls.Add(btnBelow);
			// Every interval, in both directions, starts open.
			for (int i = 0; i < IntervalStates.Length; i++)
			{
				IntervalStates[i] = true;
			}
		}

		public Direction IntervalDirection
		{
			get { return intervalDirection; }
			set { intervalDirection = value; }
		}

		/// <summary>
		/// The scale whose notes a question draws from, or null for any note.
		/// </summary>
		public Scale RestrictToScale
		{
			get { return restrictToScale; }
			set { restrictToScale = value; }
		}

		/// <summary>
		/// Intervals larger than this are not offered.
		/// </summary>
		public Int32 Semitones
		{
			get { return semitones; }
			set { semitones = value; }
		}

		private KryptonButton AddButton(Interval interval, EventHandler click)
		{
			KryptonButton button = new KryptonButton();
			// The name is "btn" plus the enum name, e.g. "btnPerfectFifth", matching the public
			// field names.
			button.Name = "btn" + interval;
			// The "d" format turns a value such as DiminishedFifth into "Diminished Fifth" for the
			// label.
			button.Values.Text = String.Format(new IntervalFormatInfo(), "{0:d}", interval);
			button.SetBounds(0, (Int32) interval * 30, 133, 25);
			button.Click += click;
			buttons[(Int32) interval] = button;
			Controls.Add(button);
			return button;
		}

		protected override void OnEnabledChanged(EventArgs e)
		{
			base.OnEnabledChanged(e);
			// Disabling leaves the state untouched, and the designer never reaches the Config and
			// DB reads below.
			if (!Enabled || DesignMode)
			{
				return;
			}
			intervalDirection = Config.GetDirection();
			semitones = Config.GetSemitones();
			String scale = Config.GetScale();
			// An empty scale setting means no restriction. Otherwise the scale is built on the
			// configured root from its stored formula.
			restrictToScale = scale == "" ? null : new Scale(Config.GetRootNote(), DB.GetFormula(FormulaType.Scale, scale));
			for (int i = 0; i < IntervalStates.Length; i++)
			{
				IntervalStates[i] = true;
			}
			// Down checks Below, while Up and Both check Above. Changing Checked raises
			// CheckedChanged and a Redraw; the explicit Redraw below covers the case where the
			// check does not change.
			if (intervalDirection == Direction.Down)
			{
				btnBelow.Checked = true;
			}
			else
			{
				btnAbove.Checked = true;
			}
			Redraw();
		}

		/// <summary>
		/// Enables the buttons of the checked direction that are still open, that the direction
		/// allows and that lie within Semitones.
		/// </summary>
		public void Redraw()
		{
			// Up disables Below, Down disables Above, and Both leaves both enabled.
			btnAbove.Enabled = intervalDirection != Direction.Down;
			btnBelow.Enabled = intervalDirection != Direction.Up;
			bool below = btnBelow.Checked;
			// If the checked radio button is the disabled one, every interval button goes off. For
			// example, with the direction set to Up while Below is still checked, allowed is
			// false.
			bool allowed = below ? btnBelow.Enabled : btnAbove.Enabled;
			for (int i = 0; i < buttons.Length; i++)
			{
				// Example: with Semitones at 7 and Below checked, buttons 0 to 7 whose slots 13 to
				// 20 are still true are enabled. Minor Sixth (8) and above stay disabled.
				buttons[i].Enabled = allowed && i <= semitones && IntervalStates[below ? i + 13 : i];
			}
		}

		private void direction_CheckedChanged(object sender, EventArgs e)
		{
			// Fires for both the unchecked and the checked button, so Redraw runs twice per
			// switch; the second run gives the same result.
			Redraw();
		}

		private void SelectInterval(Interval interval)
		{
			// With no subscriber, a click does nothing.
			if (IntervalSelectedEvent != null)
			{
				IntervalSelectedEvent(this, new IntervalEventArgs(interval));
			}
		}

		private void PlayInterval(Interval interval)
		{
			if (IntervalPlayEvent != null)
			{
				IntervalPlayEvent(this, new IntervalEventArgs(interval));
			}
		}

		public void btnUnison_Click(object sender, EventArgs e)
		{
			SelectInterval(Interval.Unison);
		}

		/// <summary>
		/// The Play methods are wired to no button. A caller invokes them directly to preview an
		/// interval.
		/// </summary>
		public void btnUnison_Play()
		{
			PlayInterval(Interval.Unison);
		}

		public void btnMinorSecond_Click(object sender, EventArgs e)
		{
			SelectInterval(Interval.MinorSecond);
		}

		public void btnMinorSecond_Play()
		{
			PlayInterval(Interval.MinorSecond);
		}

		public void btnMajorSecond_Click(object sender, EventArgs e)
		{
			SelectInterval(Interval.MajorSecond);
		}

		public void btnMajorSecond_Play()
		{
			PlayInterval(Interval.MajorSecond);
		}

		public void btnMinorThird_Click(object sender, EventArgs e)
		{
			SelectInterval(Interval.MinorThird);
		}

		public void btnMinorThird_Play()
		{
			PlayInterval(Interval.MinorThird);
		}

		public void btnMajorThird_Click(object sender, EventArgs e)
		{
			SelectInterval(Interval.MajorThird);
		}

		public void btnMajorThird_Play()
		{
			PlayInterval(Interval.MajorThird);
		}

		public void btnPerfectFourth_Click(object sender, EventArgs e)
		{
			SelectInterval(Interval.PerfectFourth);
		}

		public void btnPerfectFourth_Play()
		{
			PlayInterval(Interval.PerfectFourth);
		}

		public void btnDiminishedFifth_Click(object sender, EventArgs e)
		{
			SelectInterval(Interval.DiminishedFifth);
		}

		public void btnDiminishedFifth_Play()
		{
			PlayInterval(Interval.DiminishedFifth);
		}

		public void btnPerfectFifth_Click(object sender, EventArgs e)
		{
			SelectInterval(Interval.PerfectFifth);
		}

		public void btnPerfectFifth_Play()
		{
			PlayInterval(Interval.PerfectFifth);
		}

		public void btnMinorSixth_Click(object sender, EventArgs e)
		{
			SelectInterval(Interval.MinorSixth);
		}

		public void btnMinorSixth_Play()
		{
			PlayInterval(Interval.MinorSixth);
		}

		public void btnMajorSixth_Click(object sender, EventArgs e)
		{
			SelectInterval(Interval.MajorSixth);
		}

		public void btnMajorSixth_Play()
		{
			PlayInterval(Interval.MajorSixth);
		}

		public void btnMinorSeventh_Click(object sender, EventArgs e)
		{
			SelectInterval(Interval.MinorSeventh);
		}

		public void btnMinorSeventh_Play()
		{
			PlayInterval(Interval.MinorSeventh);
		}

		public void btnMajorSeventh_Click(object sender, EventArgs e)
		{
			SelectInterval(Interval.MajorSeventh);
		}

		public void btnMajorSeventh_Play()
		{
			PlayInterval(Interval.MajorSeventh);
		}

		public void btnOctave_Click(object sender, EventArgs e)
		{
			SelectInterval(Interval.Octave);
		}

		public void btnOctave_Play()
		{
			PlayInterval(Interval.Octave);
		}
	}
}
