// Stand-in for the Vungle ad network, not its code: an advert is always available, and playing one
// logs its options.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public static class Vungle
{
	public static bool isAdvertAvailable()
	{
		return true;
	}

	public static void playAdWithOptions(Dictionary<string, object> options)
	{
		Debug.Log("Vungle advert played: " + string.Join(", ", options.Select(o => o.Key + "=" + o.Value)));
	}
}
