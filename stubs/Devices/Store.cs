// Stand-in for the online purchase. No payment service is reached: every purchase answers unpaid.
using System;

namespace Devices
{
	public static class Store
	{
		public static bool Purchase()
		{
			return false;
		}
	}
}
