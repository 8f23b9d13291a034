// Stand-in for the Google Play Games sign-in and leaderboard service behind "_googlePlay", not the
// service: the local player signs in at once, and each board keeps the value last posted to it.
using System;
using UnityEngine;

[System.Serializable]
public class googlePlay : MonoBehaviour
{
	string boardIQ   = "nothing posted";
	string boardTime = "nothing posted";

	public void Awake()
	{
		DontDestroyOnLoad(gameObject);
	}

	public void Login()
	{
		GameObject.Find("_var").GetComponent<userData>().SetIsGooglePlay(true);
	}

	public void PostIQ(float score)
	{
		boardIQ = "local player " + score;
	}

	public void PostTime(float score)
	{
		boardTime = "local player " + score;
	}

	public void ShowLeaderboardIQ()
	{
		Console.WriteLine("(leaderboard IQ: " + boardIQ + ")");
	}

	public void ShowLeaderboardTime()
	{
		Console.WriteLine("(leaderboard Time: " + boardTime + ")");
	}
}
