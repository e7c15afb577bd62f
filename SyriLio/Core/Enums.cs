using System;

namespace SyriLio.Core
{
	/// <summary>
	/// The twelve pitch classes, S marking a sharp. The values are semitones above C.
	/// </summary>
	public enum Key
	{
		C, CS, D, DS, E, F, FS, G, GS, A, AS, B
	}

	/// <summary>
	/// Intervals by their size in semitones.
	/// </summary>
	public enum Interval
	{
		Unison = 0,
		MinorSecond,
		MajorSecond,
		MinorThird,
		MajorThird,
		PerfectFourth,
		DiminishedFifth,
		PerfectFifth,
		MinorSixth,
		MajorSixth,
		MinorSeventh,
		MajorSeventh,
		Octave = 12
	}

	public enum Direction
	{
		Up, Down, Both
	}

	public enum FormulaType
	{
		Chord, Scale
	}

	public enum TimeSegment
	{
		ThisDay, ThisWeek, ThisMonth, ThisYear, AllTime
	}
}
