// Stand-in for StartApp's ad SDK: holds at most one loaded ad, which showing writes as a line and uses up.
using System;

namespace StartApp
{
	public static class StartAppWrapper
	{
		static bool loaded;

		public static void loadAd()
		{
			loaded = true;
		}

		public static bool showAd()
		{
			if (!loaded)
				return false;
			Console.WriteLine("StartApp ad shown");
			loaded = false;
			return true;
		}

		public static bool onBackPressed(string gameObjectName)
		{
			return showAd();
		}
	}
}
