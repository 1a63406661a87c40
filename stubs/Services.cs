// Stand-ins for the Chartboost ads SDK and the AppAdvisory share and leaderboard assets.
using System;
using System.Collections.Generic;

namespace ChartboostSDK
{
	public enum CBLocation { Default }
	/// <summary>
	/// Each call only prints a line; it does not cache or show an interstitial ad as the Chartboost
	/// SDK does.
	/// </summary>
	public static class Chartboost
	{
		public static void cacheInterstitial(CBLocation at) { Console.WriteLine("ad: cache interstitial"); }
		public static void showInterstitial(CBLocation at) { Console.WriteLine("ad: show interstitial"); }
	}
}

namespace AppAdvisory.SharingSystem
{
	public static class VSSHARE
	{
		public static void DOHideScreenshotIcon() { Console.WriteLine("share: hide screenshot"); }
		public static void DOTakeScreenShot() { Console.WriteLine("share: take screenshot"); }
	}
}

namespace AppAdvisory.social
{
	public static class LeaderboardManager
	{
		static List<int> scores = new List<int>();
		public static void ReportScore(int score) { scores.Add(score); }
		public static void ShowLeaderboardUI()
		{
			Console.WriteLine("leaderboard " + GPGSIds.leaderboard_leaderboard + ": " + string.Join(", ", scores));
		}
	}
}
