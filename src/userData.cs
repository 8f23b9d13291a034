/*
 * Holds the player's settings and records for the whole session. It survives scene loads, fills
 * its fields from prefs in Start and writes each change back through prefs at once. On the first
 * run, when the isSaved flag is missing, it stores defaults; on later runs it reads the saved
 * values. The record setters also post the new value to the _googlePlay object.
 */
using System;
using System.Text;
[Serializable()]
public class userData : UnityEngine.MonoBehaviour
{
    private UnityEngine.GameObject _googlePlay;
    
    private _config _config;
    
    private prefs prefs;
    
    private System.String customLanguage;
    
    private bool isSound;
    
    private bool isGooglePlayLogin;
    
    private float recordIQ;
    
    private float recordTime;
    
    private int playTimes;
    
    private string debugingString;
    
    public virtual void Awake()
    {
        // Keeping this object across scenes lets later scenes still find userData, and the _config
        // and prefs read with GetComponent beside it, on _var.
        UnityEngine.Object.DontDestroyOnLoad(this.gameObject);
    }
    
    public virtual void Start()
    {
        this._googlePlay = UnityEngine.GameObject.Find("_googlePlay");
        this._config = this.GetComponent<_config>();
        this.prefs = this.GetComponent<prefs>();
        this.SetUserData();
    }
    
    public virtual void SetUserData()
    {
        // GetBool returns false for a missing key, so a fresh install takes this branch and its
        // language comes from the system language in _config.
        if ((this.prefs.GetBool("isSaved") == false))
        {
            UnityEngine.MonoBehaviour.print((("<color=red>>> system language : " + this._config.SystemLanguage()) + "</color>"));
            this.customLanguage = this._config.SystemLanguage();
            this.isSound = true;
            this.recordIQ = 0;
            this.recordTime = 0;
            this.playTimes = 0;
            this.prefs.SetString("customLanguage", this.customLanguage);
            this.prefs.SetBool("isSound", this.isSound);
            this.prefs.SetFloat("recordIQ", this.recordIQ);
            this.prefs.SetFloat("recordTime", this.recordTime);
            this.prefs.SetInt("playTimes", this.playTimes);
            this.prefs.SetBool("isSaved", true);
            UnityEngine.MonoBehaviour.print(">> set user data New");
        }
        else
        {
            this.customLanguage = this.prefs.GetString("customLanguage");
            this.isSound = this.prefs.GetBool("isSound");
            this.recordIQ = this.prefs.GetFloat("recordIQ");
            this.recordTime = this.prefs.GetFloat("recordTime");
            this.playTimes = this.prefs.GetInt("playTimes");
            this.prefs.SetBool("isSaved", true);
        }
    }
    
    public virtual System.String CustomLanguage()
    {
        return this.customLanguage;
    }
    
    public virtual void SetCustomLanguage(string language)
    {
        this.customLanguage = language;
        this.prefs.SetString("customLanguage", this.customLanguage);
    }
    
    public virtual float RecordIQ()
    {
        float result;
        // In cheatIQ mode the stored record is ignored and a fixed value is returned, while
        // SetRecordIQ still stores the real one.
        if ((this._config.AppMode() == "cheatIQ"))
        {
            result = 6700.8f;
        }
        else
        {
            result = this.recordIQ;
        }
        return result;
    }
    
    public virtual void SetRecordIQ(float IQValue)
    {
        this.recordIQ = IQValue;
        this.prefs.SetFloat("recordIQ", this.recordIQ);
        // The posted value is ten times the record, so 123.4 is sent as about 1234, while prefs
        // keeps the unscaled value.
        this._googlePlay.SendMessage("PostIQ", (this.recordIQ * 10));
        UnityEngine.MonoBehaviour.print((">> set record IQ : " + this.recordIQ));
    }
    
    public virtual float RecordTime()
    {
        return this.recordTime;
    }
    
    public virtual void SetRecordTime(float timeValue)
    {
        this.recordTime = timeValue;
        this.prefs.SetFloat("recordTime", this.recordTime);
        this._googlePlay.SendMessage("PostTime", (this.recordTime * 10));
        UnityEngine.MonoBehaviour.print((">> set record time : " + this.recordTime));
    }
    
    public virtual int PlayTimes()
    {
        UnityEngine.MonoBehaviour.print((">> playTimes : " + this.playTimes));
        return this.playTimes;
    }
    
    public virtual void IncreasePlayTimes()
    {
        this.playTimes++;
        // The counter cycles 0, 1, 0: stepping from 1 to 2 resets it, so this method never leaves
        // it at 2 or more.
        if ((this.playTimes >= 2))
        {
            this.playTimes = 0;
        }
        this.prefs.SetInt("playTimes", this.playTimes);
    }
    
    public virtual bool IsSound()
    {
        return this.isSound;
    }
    
    public virtual void SetIsSound(bool boolValue)
    {
        this.isSound = boolValue;
        this.prefs.SetBool("isSound", this.isSound);
    }
    
    public virtual bool IsEnglish()
    {
        bool result;
        UnityEngine.MonoBehaviour.print((">> customLanguage : " + this.customLanguage));
        // Any language other than exactly "english" counts as not English.
        if ((this.customLanguage == "english"))
        {
            result = true;
        }
        else
        {
            result = false;
        }
        return result;
    }
    
    public virtual bool IsGooglePlayLogin()
    {
        return this.isGooglePlayLogin;
    }
    
    /// <summary>
    /// The login flag is held only in memory and is not written to prefs, so each session starts
    /// with it false until this method is called.
    /// </summary>
    public virtual void SetIsGooglePlay(bool isLoginValue)
    {
        // The flag is also kept as text, "True" or "False", for the lobby's debug label.
        this.debugingString = (System.String.Empty + isLoginValue);
        if (isLoginValue)
        {
            this.isGooglePlayLogin = true;
            UnityEngine.MonoBehaviour.print(">> google play connected");
        }
        else
        {
            this.isGooglePlayLogin = false;
            UnityEngine.MonoBehaviour.print(">> google play disconnect");
        }
    }
    
    public virtual string DebugingString()
    {
        return this.debugingString;
    }
}
