/// <summary>
/// Holds one constant string naming a leaderboard identifier.
/// </summary>
public static class GPGSIds
{

		public const string leaderboard_leaderboard = "YOUR_LEADERBOARD_ID";

}
