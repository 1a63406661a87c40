public static class Constants
{
	// Rounds ended; the third shows an ad.
	public static int adsCounter;
}
