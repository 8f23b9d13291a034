/*
 * Holds fixed app settings (English and Korean names, version string, mode and reset flag) that
 * Awake fills in, and hands them out through getter methods; ingame reads the mode to decide
 * whether to show answers.
 */
using UnityEngine;

[System.Serializable]
public class _config : MonoBehaviour
{
	string systemLanguage;
	string appNameKorean ;
	string appNameEnglish;
	string ver           ;
	string appMode       ;
	bool   isReset       ;
	public void Awake ()
	{
		appNameEnglish = "MINEQ SEASON 2";
		appNameKorean  = "마인큐 시즌 2";
		ver            = "0.85";
		appMode	       = "live";
		isReset        = false;
	}
	
	/// <summary>
	/// Maps the device language to "korean" when Unity reports Korean, and to "english" for every
	/// other language.
	/// </summary>
	public string SystemLanguage ()
	{
		string ret = null;
		if(Application.systemLanguage.ToString() == "Korean")	ret = "korean";
		else													ret = "english";
		return ret;
	}
	
	public string Ver ()
	{
		return ver;
	}
	
	/// <summary>
	/// Returns null for any language other than "korean" or "english". The names are only set once
	/// Awake has run.
	/// </summary>
	public string AppName(string language)
	{
		string ret = null;
		if(language == "korean")		ret = appNameKorean;
		else if(language == "english")	ret = appNameEnglish;
		return ret;
	}
	
	public string AppMode ()
	{
		return appMode;
	}
	
	public bool IsReset ()
	{
		return isReset;
	}
}
