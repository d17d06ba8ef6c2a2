// Stand-in for the sharing plugin's call into the phone's share sheet, which is not on these machines:
// it prints what it would hand on.
using System;

public static class SocialNetworks
{
	public static void ShareURL (string text, string url)
	{
		Console.WriteLine ("share " + text + url);
	}
}
