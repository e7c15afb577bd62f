// Stand-in for the vendor's serial number check. The real check is the vendor's licensing and is
// not rebuilt: this one refuses every serial.
using System;

namespace Devices
{
	public static class LicenceCheck
	{
		public static bool IsValid(String serial)
		{
			return false;
		}
	}
}
