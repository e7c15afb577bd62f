using System;
using System.Threading;
using System.Windows.Forms;
using SyriLio.Core;
using SyriLio.Data;

namespace SyriLio.Controls
{
	/// <summary>
	/// Sound, keyboard state, registration and purchase for the pages.
	/// </summary>
	public class Util
	{
		/// <summary>
		/// Harmonic notes sound together for ChordLength ms, the others one after another for
		/// NoteLength ms each. MIDI note 60 is C4.
		/// </summary>
		public void Play(NoteCollection notes)
		{
			Devices.MidiOutput midi = new Devices.MidiOutput();
			if (notes.Harmonic)
			{
				foreach (Note n in notes)
				{
					midi.NoteOn(n.Semitone + 12);
				}
				Thread.Sleep(Config.GetChordLength());
				foreach (Note n in notes)
				{
					midi.NoteOff(n.Semitone + 12);
				}
			}
			else
			{
				Int32 noteLength = Config.GetNoteLength();
				foreach (Note n in notes)
				{
					midi.NoteOn(n.Semitone + 12);
					Thread.Sleep(noteLength);
					midi.NoteOff(n.Semitone + 12);
				}
			}
		}

		public bool CapsLock()
		{
			return Control.IsKeyLocked(Keys.CapsLock);
		}

		/// <summary>
		/// Whether the serial stored under SERIAL is registered.
		/// </summary>
		public bool IsValid()
		{
			return Devices.LicenceCheck.IsValid(DB.GetConfig("SERIAL"));
		}

		/// <summary>
		/// True once the purchase is paid.
		/// </summary>
		public bool Buy()
		{
			return Devices.Store.Purchase();
		}
	}
}
