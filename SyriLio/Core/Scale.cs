using System;

namespace SyriLio.Core
{
	/// <summary>
	/// A formula played on a root. Its notes sound one after another.
	/// </summary>
	public class Scale
	{
		private Formula formula;
		private NoteCollection notes = new NoteCollection();

		public Scale(Note root, Formula formula)
		{
			this.formula = formula;
			foreach (Interval i in formula)
			{
				notes.Add(root.TransposeUp(i));
			}
			notes.Name = root.Pitch + " " + formula.LongName;
		}

		public Formula Formula
		{
			get { return formula; }
		}

		public NoteCollection Notes
		{
			get { return notes; }
		}
	}
}
