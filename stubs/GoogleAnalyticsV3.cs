// Stand-in for the analytics service: keeps the last screen name; nothing is sent.
using UnityEngine;

public class GoogleAnalyticsV3 : MonoBehaviour
{
	public string screenName;

	public void LogScreen(string title)
	{
		screenName = title;
	}
}
