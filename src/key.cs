/*
 * Handles the Escape key every frame according to the loaded scene's name. It quits the app in
 * lobby and _pre, and returns to the lobby from ingame, ingameReady, setting and book; any other
 * scene ignores the key.
 */
using UnityEngine;

[System.Serializable]
public class key : MonoBehaviour
{
	public void Update()
	{
		if(Application.loadedLevelName == "lobby")
		{
			if(Input.GetKeyDown(KeyCode.Escape))	Application.Quit();
		}
		else if(Application.loadedLevelName == "ingame")
		{
			if(Input.GetKeyDown(KeyCode.Escape))	Application.LoadLevel("lobby");
		}
		else if(Application.loadedLevelName == "ingameReady")
		{
			if(Input.GetKeyDown(KeyCode.Escape))	Application.LoadLevel("lobby");
		}
		else if(Application.loadedLevelName == "setting")
		{
			if(Input.GetKeyDown(KeyCode.Escape))	Application.LoadLevel("lobby");
		}
		else if(Application.loadedLevelName == "book")
		{
			if(Input.GetKeyDown(KeyCode.Escape))	Application.LoadLevel("lobby");
		}
		else if(Application.loadedLevelName == "_pre")
		{
			if(Input.GetKeyDown(KeyCode.Escape))	Application.Quit();
		}
	}
}
