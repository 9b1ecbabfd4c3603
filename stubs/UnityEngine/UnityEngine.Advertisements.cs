// Stand-in for the Unity engine's ad service (UnityEngine.Advertisements): it shows no ad, it only
// prints what it was asked. Not Unity's code.
using System;

namespace UnityEngine.Advertisements
{
	public static class Advertisement {
		public static bool isSupported = true;
		public static bool allowPrecache;

		public static void Initialize( string gameId, bool testMode ) {
			Console.WriteLine("Advertisement.Initialize: " + gameId + ", testMode " + testMode);
		}
		public static void Show( string zoneId, ShowOptions options ) {
			Console.WriteLine("Advertisement.Show: " + (zoneId ?? "default zone"));
		}
	}

	public class ShowOptions {
	}
}
