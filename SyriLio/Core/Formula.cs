using System;
using System.Collections;

namespace SyriLio.Core
{
	/// <summary>
	/// A chord or scale as its intervals above the root, in order.
	/// </summary>
	public class Formula : CollectionBase
	{
		private String longName = "";
		private String shortName = "";

		public String LongName
		{
			get { return longName; }
			set { longName = value; }
		}

		public String ShortName
		{
			get { return shortName; }
			set { shortName = value; }
		}

		public void Add(Interval interval)
		{
			List.Add(interval);
		}
	}

	public class FormulaCollection : CollectionBase
	{
		public Formula this[int index]
		{
			get { return (Formula) List[index]; }
		}

		public void Add(Formula formula)
		{
			List.Add(formula);
		}
	}
}
