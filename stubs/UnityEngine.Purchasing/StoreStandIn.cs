// Stand-in for Google Play billing behind Unity IAP (not in this repository): the store's price list, and whether a purchase is paid.
// A purchase is declined (the user does not pay) unless a test has called SetPaying(true); nothing else turns paying on.
using System.Collections.Generic;

namespace UnityEngine.Purchasing
{
	public static class StoreStandIn
	{
		// the app the store sells for
		internal const string PackageName = "com.bririvex.google.spellnlink";

		// the store's products (store-specific ids) and their prices; others are not available
		internal static readonly Dictionary<string, string> Prices = new Dictionary<string, string>()
		{
			{ PackageName + ".hearts100", "$0.99" },
			{ PackageName + ".hearts500", "$4.99" },
			{ PackageName + ".hearts1400", "$9.99" },
			{ PackageName + ".hearts3000", "$19.99" },
			{ PackageName + ".hearts10000", "$49.99" },
		};

		internal static bool Paying { get; private set; }

		// Tests only: true makes the next purchases paid, false declined.
		public static void SetPaying(bool paying)
		{
			Paying = paying;
		}
	}
}
