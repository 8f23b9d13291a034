// Stand-in for the ad service behind "_googleAd", not the service: an interstitial is loaded when
// requested and shown once, as a line, after which a new one must be requested.
using System;
using UnityEngine;

[System.Serializable]
public class googleAd : MonoBehaviour
{
	bool isLoaded;

	public void Awake()
	{
		DontDestroyOnLoad(gameObject);
	}

	public void RequestInterstitial()
	{
		isLoaded = true;
	}

	public void ShowInterstitial()
	{
		if(isLoaded)	Console.WriteLine("(interstitial ad shown)");
		isLoaded = false;
	}
}
