// Stand-in for the MIDI output device. No synthesizer is driven here: each note on and note off,
// with its MIDI note number, is written to Trace so that a run shows what sounded.
using System;
using System.Diagnostics;

namespace Devices
{
	public class MidiOutput
	{
		public void NoteOn(Int32 note)
		{
			Trace.WriteLine("MIDI note on " + note);
		}

		public void NoteOff(Int32 note)
		{
			Trace.WriteLine("MIDI note off " + note);
		}
	}
}
