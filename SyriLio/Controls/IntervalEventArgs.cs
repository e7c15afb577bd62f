/*
 * Carries the chosen or previewed interval from IntervalView to its event handlers.
 */
using System;
using SyriLio.Core;

namespace SyriLio.Controls
{
	public class IntervalEventArgs : EventArgs
	{
		private Interval interval;

		public IntervalEventArgs(Interval interval)
		{
			this.interval = interval;
		}

		public Interval Interval
		{
			get { return interval; }
		}
	}
}
