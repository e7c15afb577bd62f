using System;
using System.Collections;

namespace SyriLio.Core
{
	/// <summary>
	/// Notes in order. Harmonic notes sound together, the others one after another.
	/// </summary>
	public class NoteCollection : CollectionBase
	{
		private bool harmonic = false;
		private String name = "";

		public bool Harmonic
		{
			get { return harmonic; }
			set { harmonic = value; }
		}

		public String Name
		{
			get { return name; }
			set { name = value; }
		}

		public Note this[int index]
		{
			get { return (Note) List[index]; }
		}

		public void Add(Note note)
		{
			List.Add(note);
		}

		public bool Contains(Note note)
		{
			return List.Contains(note);
		}

		/// <summary>
		/// Equal when both hold the same notes in the same order and agree on Harmonic.
		/// </summary>
		public override bool Equals(object obj)
		{
			NoteCollection other = obj as NoteCollection;
			if (other == null || other.Count != Count || other.harmonic != harmonic)
			{
				return false;
			}
			for (int i = 0; i < Count; i++)
			{
				if (!this[i].Equals(other[i]))
				{
					return false;
				}
			}
			return true;
		}

		public override int GetHashCode()
		{
			return Count;
		}

		public override String ToString()
		{
			String[] names = new String[Count];
			for (int i = 0; i < Count; i++)
			{
				names[i] = this[i].ToString();
			}
			return String.Join(" ", names);
		}
	}
}
