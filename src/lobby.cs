/*
 * Builds the lobby screen when the scene starts. It looks up the shared components on the _var and
 * _sound objects and fills the lobby's buttons and labels with localized text from xmlReader. It
 * shows the stored IQ and time records and picks a character sprite from the IQ record. Each
 * button handler plays the click sound, then either switches scene by name or sends a leaderboard
 * message to the _googlePlay object. The labels read userData and xmlReader at the moment
 * SetUILabel runs, so they show whatever those components hold at scene start.
 */
using System;
[Serializable()]
public class lobby : UnityEngine.MonoBehaviour
{
    private xmlReader xmlReader;
    
    private sound sound;
    
    private UnityEngine.GameObject _googlePlay;
    
    private UnityEngine.GameObject _googleAd;
    
    private _config _config;
    
    private userData userData;
    
    private processCharacter processCharacter;
    
    private UnityEngine.UI.Text uiLabelIQ;
    
    private UnityEngine.UI.Text uiLabelTime;
    
    private UnityEngine.UI.Image characterImage;
    
    private UnityEngine.UI.Text debug;
    
    public virtual void Start()
    {
        // Each reference is found by scene object name. GameObject.Find returns null for a missing
        // or inactive object, so the GetComponent call after it throws and Start stops before any
        // label is set.
        this.xmlReader = UnityEngine.GameObject.Find("_var").GetComponent<xmlReader>();
        this.sound = UnityEngine.GameObject.Find("_sound").GetComponent<sound>();
        this._googlePlay = UnityEngine.GameObject.Find("_googlePlay");
        this._googleAd = UnityEngine.GameObject.Find("_googleAd");
        this._config = UnityEngine.GameObject.Find("_var").GetComponent<_config>();
        this.userData = UnityEngine.GameObject.Find("_var").GetComponent<userData>();
        // Unlike the others, processCharacter is read from this same GameObject, so both
        // components must be attached together.
        this.processCharacter = this.GetComponent<processCharacter>();
        this.uiLabelIQ = UnityEngine.GameObject.Find("uiLabelIQ").GetComponent<UnityEngine.UI.Text>();
        this.uiLabelTime = UnityEngine.GameObject.Find("uiLabelTime").GetComponent<UnityEngine.UI.Text>();
        this.characterImage = UnityEngine.GameObject.Find("character").GetComponent<UnityEngine.UI.Image>();
        this.debug = UnityEngine.GameObject.Find("debug").GetComponent<UnityEngine.UI.Text>();
        // In develop mode the debug text shows DebugingString. That holds the last login result
        // passed to userData.SetIsGooglePlay as "True" or "False", or null before any call. In
        // other modes the text is cleared.
        if ((this._config.AppMode() == "develop"))
        {
            this.debug.text = this.userData.DebugingString();
        }
        else
        {
            this.debug.text = System.String.Empty;
        }
        this.SetUILabel();
        this.SetCharacter();
        // The interstitial request is sent by message name, so _googleAd needs a component with a
        // RequestInterstitial method; SendMessage logs an error when no receiver exists.
        this._googleAd.SendMessage("RequestInterstitial");
        this.sound.PlayLobby();
    }
    
    public virtual void SetUILabel()
    {
        // "N1" keeps one decimal and uses the current culture's group separator, so a record of
        // 1234.56 shows as "1,234.6" under an English culture.
        this.uiLabelIQ.text = this.userData.RecordIQ().ToString("N1");
        this.uiLabelTime.text = (this.userData.RecordTime().ToString("N1") + "\'");
        UnityEngine.UI.Text btnLabelStart;
        btnLabelStart = UnityEngine.GameObject.Find("btnLabelStart").GetComponent<UnityEngine.UI.Text>();
        btnLabelStart.text = this.xmlReader.UILabel(22);
        UnityEngine.UI.Text btnLabelBook;
        btnLabelBook = UnityEngine.GameObject.Find("btnLabelBook").GetComponent<UnityEngine.UI.Text>();
        if (this.userData.IsEnglish())
        {
            btnLabelBook.text = (this.xmlReader.UILabel(39) + ("\n" + this.xmlReader.UILabel(40)));
        }
        else
        {
            btnLabelBook.text = this.xmlReader.UILabel(39);
        }
        UnityEngine.UI.Text btnLabelIQRank;
        btnLabelIQRank = UnityEngine.GameObject.Find("btnLabelIQRank").GetComponent<UnityEngine.UI.Text>();
        // Both ranking buttons use label 33 as their second line, under their own label 23 or 24.
        btnLabelIQRank.text = (this.xmlReader.UILabel(23) + ("\n" + this.xmlReader.UILabel(33)));
        UnityEngine.UI.Text btnLabelTimeRank;
        btnLabelTimeRank = UnityEngine.GameObject.Find("btnLabelTimeRank").GetComponent<UnityEngine.UI.Text>();
        btnLabelTimeRank.text = (this.xmlReader.UILabel(24) + ("\n" + this.xmlReader.UILabel(33)));
        UnityEngine.UI.Text btnLabelSetting;
        btnLabelSetting = UnityEngine.GameObject.Find("btnLabelSetting").GetComponent<UnityEngine.UI.Text>();
        btnLabelSetting.text = this.xmlReader.UILabel(13);
        UnityEngine.UI.Text uiLabelIQComment;
        uiLabelIQComment = UnityEngine.GameObject.Find("uiLabelIQComment").GetComponent<UnityEngine.UI.Text>();
        uiLabelIQComment.text = this.xmlReader.UILabel(25);
        UnityEngine.UI.Text uiLabelTimeComment;
        uiLabelTimeComment = UnityEngine.GameObject.Find("uiLabelTimeComment").GetComponent<UnityEngine.UI.Text>();
        uiLabelTimeComment.text = this.xmlReader.UILabel(26);
        UnityEngine.UI.Text uiLabelNotice;
        uiLabelNotice = UnityEngine.GameObject.Find("uiLabelNotice").GetComponent<UnityEngine.UI.Text>();
        uiLabelNotice.text = this.xmlReader.UILabel(27);
    }
    
    public virtual void SetCharacter()
    {
        // The path is character/ followed by the id from processCharacter. For example, an IQ
        // record of 750 gives id 3 and path character/3. Resources.Load returns null for a missing
        // asset, which leaves the image without a sprite.
        this.characterImage.sprite = ((UnityEngine.Sprite)(UnityEngine.Resources.Load(("character/" + this.processCharacter.CharacterId(this.userData.RecordIQ())), typeof(UnityEngine.Sprite))));
    }
    
    public virtual void BtnStart()
    {
        this.sound.PlayClick();
        UnityEngine.MonoBehaviour.print(">> pressed btn start");
        // Loading a scene destroys this scene's objects except those kept by DontDestroyOnLoad,
        // such as the one holding userData.
        UnityEngine.Application.LoadLevel("ingameReady");
    }
    
    public virtual void BtnBook()
    {
        this.sound.PlayClick();
        UnityEngine.MonoBehaviour.print(">> pressed btn book");
        UnityEngine.Application.LoadLevel("book");
    }
    
    public virtual void BtnSetting()
    {
        this.sound.PlayClick();
        UnityEngine.MonoBehaviour.print(">> pressed btn setting");
        UnityEngine.Application.LoadLevel("setting");
    }
    
    public virtual void BtnTimeRank()
    {
        this.sound.PlayClick();
        // The ranking buttons stay in the lobby and only send a message to _googlePlay. The time
        // and IQ handlers differ only in the message name.
        this._googlePlay.SendMessage("ShowLeaderboardTime");
        UnityEngine.MonoBehaviour.print(">> pressed btn time rank");
    }
    
    public virtual void BtnIQRank()
    {
        this.sound.PlayClick();
        this._googlePlay.SendMessage("ShowLeaderboardIQ");
        UnityEngine.MonoBehaviour.print(">> pressed btn Iq rank");
    }
}
