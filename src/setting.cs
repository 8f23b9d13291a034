/*
 * Runs the settings screen. On start it finds the shared components, writes localized text into
 * its labels and marks the active language and sound buttons. Each choice button saves the new
 * setting through userData and then redraws only what depends on it: sound buttons redraw sprites,
 * while language buttons redraw sprites and labels. The other buttons return to the lobby, open an
 * external page or send a login message to the _googlePlay object.
 */
using System;
[Serializable()]
public class setting : UnityEngine.MonoBehaviour
{
    private _config _config;
    
    private UnityEngine.GameObject _googlePlay;
    
    private userData userData;
    
    private xmlReader xmlReader;
    
    private sound sound;
    
    /// <summary>
    /// Set in the editor. spriteBtnSpecial marks the selected option of each pair, and
    /// spriteBtnNormal marks the other option.
    /// </summary>
    public UnityEngine.Sprite spriteBtnNormal;
    
    public UnityEngine.Sprite spriteBtnSpecial;
    
    private UnityEngine.UI.Text uiLabelInformation;
    
    public virtual void Start()
    {
        this._googlePlay = UnityEngine.GameObject.Find("_googlePlay");
        this._config = UnityEngine.GameObject.Find("_var").GetComponent<_config>();
        this.userData = UnityEngine.GameObject.Find("_var").GetComponent<userData>();
        this.xmlReader = UnityEngine.GameObject.Find("_var").GetComponent<xmlReader>();
        this.sound = UnityEngine.GameObject.Find("_sound").GetComponent<sound>();
        // Labels are set before sprites here, but neither method depends on the other.
        this.SetUILabel();
        this.SetBtnSprite();
    }
    
    public virtual void SetBtnSprite()
    {
        UnityEngine.UI.Image btnEnglish;
        btnEnglish = UnityEngine.GameObject.Find("btnEnglish").GetComponent<UnityEngine.UI.Image>();
        UnityEngine.UI.Image btnKorean;
        btnKorean = UnityEngine.GameObject.Find("btnKorean").GetComponent<UnityEngine.UI.Image>();
        UnityEngine.UI.Image btnSoundOn;
        btnSoundOn = UnityEngine.GameObject.Find("btnSoundOn").GetComponent<UnityEngine.UI.Image>();
        UnityEngine.UI.Image btnSoundOff;
        btnSoundOff = UnityEngine.GameObject.Find("btnSoundOff").GetComponent<UnityEngine.UI.Image>();
        // Each pair gets exactly one highlighted button, chosen from userData's current flags; any
        // language other than english highlights the Korean button.
        if (this.userData.IsEnglish())
        {
            btnEnglish.sprite = this.spriteBtnSpecial;
            btnKorean.sprite = this.spriteBtnNormal;
        }
        else
        {
            btnEnglish.sprite = this.spriteBtnNormal;
            btnKorean.sprite = this.spriteBtnSpecial;
        }
        if (this.userData.IsSound())
        {
            btnSoundOn.sprite = this.spriteBtnSpecial;
            btnSoundOff.sprite = this.spriteBtnNormal;
        }
        else
        {
            btnSoundOn.sprite = this.spriteBtnNormal;
            btnSoundOff.sprite = this.spriteBtnSpecial;
        }
    }
    
    public virtual void SetUILabel()
    {
        this.uiLabelInformation = UnityEngine.GameObject.Find("uiLabelInformation").GetComponent<UnityEngine.UI.Text>();
        // The information line joins label 11, the literal "2 ", label 14, " ver " and the version
        // string from _config.
        this.uiLabelInformation.text = ((((this.xmlReader.UILabel(11) + "2 ") + this.xmlReader.UILabel(14)) + " ver ") + this._config.Ver());
        UnityEngine.UI.Text btnLabelBack;
        btnLabelBack = UnityEngine.GameObject.Find("btnLabelBack").GetComponent<UnityEngine.UI.Text>();
        btnLabelBack.text = this.xmlReader.UILabel(12);
        UnityEngine.UI.Text uiLabelSetting;
        uiLabelSetting = UnityEngine.GameObject.Find("uiLabelSetting").GetComponent<UnityEngine.UI.Text>();
        uiLabelSetting.text = this.xmlReader.UILabel(18);
        UnityEngine.UI.Text uiLabelApps;
        uiLabelApps = UnityEngine.GameObject.Find("uiLabelApps").GetComponent<UnityEngine.UI.Text>();
        uiLabelApps.text = this.xmlReader.UILabel(28);
        UnityEngine.UI.Text btnLabelGooglePlay;
        btnLabelGooglePlay = UnityEngine.GameObject.Find("btnLabelGooglePlay").GetComponent<UnityEngine.UI.Text>();
        // When userData reports a login, label 31 is added on a second line.
        if (this.userData.IsGooglePlayLogin())
        {
            btnLabelGooglePlay.text = (this.xmlReader.UILabel(29) + ("\n" + this.xmlReader.UILabel(31)));
        }
        else
        {
            btnLabelGooglePlay.text = this.xmlReader.UILabel(29);
        }
        UnityEngine.UI.Text btnLabelFacebook;
        btnLabelFacebook = UnityEngine.GameObject.Find("btnLabelFacebook").GetComponent<UnityEngine.UI.Text>();
        btnLabelFacebook.text = this.xmlReader.UILabel(8);
        UnityEngine.UI.Text btnLabelSoundOn;
        btnLabelSoundOn = UnityEngine.GameObject.Find("btnLabelSoundOn").GetComponent<UnityEngine.UI.Text>();
        btnLabelSoundOn.text = ((this.xmlReader.UILabel(2) + " ") + this.xmlReader.UILabel(3));
        UnityEngine.UI.Text btnLabelSoundOff;
        btnLabelSoundOff = UnityEngine.GameObject.Find("btnLabelSoundOff").GetComponent<UnityEngine.UI.Text>();
        btnLabelSoundOff.text = ((this.xmlReader.UILabel(2) + " ") + this.xmlReader.UILabel(4));
        UnityEngine.UI.Text uiLabelAppsDetail;
        uiLabelAppsDetail = UnityEngine.GameObject.Find("uiLabelAppsDetail").GetComponent<UnityEngine.UI.Text>();
        uiLabelAppsDetail.text = ((((this.xmlReader.UILabel(0) + "\n") + this.xmlReader.UILabel(42)) + "\n") + this.xmlReader.UILabel(43));
    }
    
    public virtual void BtnBack()
    {
        this.sound.PlayClick();
        UnityEngine.Application.LoadLevel("lobby");
    }
    
    public virtual void BtnFaceBook()
    {
        this.sound.PlayClick();
        UnityEngine.Application.OpenURL("https://www.facebook.com/minemaps/");
        UnityEngine.MonoBehaviour.print(">> btn facebook");
    }
    
    public virtual void BtnGooglePlay()
    {
        this.sound.PlayClick();
        this._googlePlay.SendMessage("Login");
        UnityEngine.UI.Text btnLabelGooglePlay;
        btnLabelGooglePlay = UnityEngine.GameObject.Find("btnLabelGooglePlay").GetComponent<UnityEngine.UI.Text>();
        // The label reflects the login flag as it stands right after the Login message returns. If
        // the flag changes later, this text stays until SetUILabel runs again.
        if (this.userData.IsGooglePlayLogin())
        {
            btnLabelGooglePlay.text = (this.xmlReader.UILabel(29) + ("\n" + this.xmlReader.UILabel(31)));
        }
        else
        {
            btnLabelGooglePlay.text = this.xmlReader.UILabel(29);
        }
        UnityEngine.MonoBehaviour.print(">> btn googleplay");
    }
    
    public virtual void BtnSoundOn()
    {
        this.sound.PlayClick();
        this.userData.SetIsSound(true);
        // Sound buttons only redraw sprites, since no label text depends on the sound flag.
        this.SetBtnSprite();
    }
    
    public virtual void BtnSoundOff()
    {
        this.sound.PlayClick();
        this.userData.SetIsSound(false);
        this.SetBtnSprite();
    }
    
    public virtual void BtnLanguageEnglish()
    {
        this.sound.PlayClick();
        this.userData.SetCustomLanguage("english");
        this.SetBtnSprite();
        // SetUILabel must run again because xmlReader picks the language on each UILabel call.
        // Labels that were already set keep the old language until they are rewritten.
        this.SetUILabel();
    }
    
    public virtual void BtnLanguageKorean()
    {
        this.sound.PlayClick();
        this.userData.SetCustomLanguage("korean");
        this.SetBtnSprite();
        this.SetUILabel();
    }
    
    public virtual void BtnMineMaps2()
    {
        // Unlike the other handlers, this one plays no click sound before opening the external
        // page.
        UnityEngine.Application.OpenURL("https://play.google.com/store/apps/details?id=com.bravinix.minemapstwo20161023");
    }
}
