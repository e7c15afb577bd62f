using System;

namespace SyriLio.Core
{
	/// <summary>
	/// A formula played on a root. Its notes sound together.
	/// </summary>
	public class Chord
	{
		private Formula formula;
		private NoteCollection notes = new NoteCollection();

		public Chord(Note root, Formula formula)
		{
			this.formula = formula;
			foreach (Interval i in formula)
			{
				notes.Add(root.TransposeUp(i));
			}
			notes.Harmonic = true;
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
