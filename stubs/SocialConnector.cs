// Stand-in for SocialConnector, the plug-in that opens the phone's share sheet: it only reports what would be shared.
using UnityEngine;

public static class SocialConnector
{
	public static void Share(string text, string url, string textureUrl)
	{
		EngineLoop.report("share " + text + " | url " + url + " | image " + textureUrl);
	}
}
