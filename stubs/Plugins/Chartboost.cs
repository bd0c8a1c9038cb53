// Stand-in for the Chartboost SDK (ad service): a request is logged, no ad is shown.
using UnityEngine;

namespace ChartboostSDK
{
	public sealed class CBLocation
	{
		public static readonly CBLocation Default = new CBLocation("Default");

		readonly string location;

		CBLocation(string location)
		{
			this.location = location;
		}

		public override string ToString()
		{
			return location;
		}
	}

	public static class Chartboost
	{
		public static void showMoreApps(CBLocation location)
		{
			Debug.Log("Chartboost: more apps requested at location " + location + " (no ad service here, nothing shown)");
		}
	}
}
