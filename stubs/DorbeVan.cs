// Stand-in for the ad banner service, not the real one: it shows no ad and only prints where the
// banner would stand.
public static class DorbeVan
{
	public enum TeldetixAdPostion { TOP, Bottom, Center, TopRight, TopLeft, TopCenter }

	public static void ShowAddBanner(TeldetixAdPostion position)
	{
		UnityEngine.Engine.Print("banner " + position);
	}
}
