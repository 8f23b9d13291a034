/*
 * Plays short sound effects through the AudioSource on the same object, with one method per clip.
 * Each method checks userData's sound flag at the moment of the call, so turning sound off in
 * settings silences the next call right away.
 */
using System;
[Serializable()]
public class sound : UnityEngine.MonoBehaviour
{
    private userData userData;
    
    private UnityEngine.AudioSource sfx;
    
    public UnityEngine.AudioClip click;
    
    public UnityEngine.AudioClip success;
    
    public UnityEngine.AudioClip fail;
    
    public UnityEngine.AudioClip timer;
    
    public UnityEngine.AudioClip lobby;
    
    public virtual void Start()
    {
        this.userData = UnityEngine.GameObject.Find("_var").GetComponent<userData>();
        this.sfx = this.GetComponent<UnityEngine.AudioSource>();
    }
    
    public virtual void PlayClick()
    {
        if (this.userData.IsSound())
        {
            // PlayOneShot lets clips overlap on the one source instead of cutting off a clip that
            // is already playing.
            this.sfx.PlayOneShot(this.click);
        }
    }
    
    public virtual void PlaySuccess()
    {
        if (this.userData.IsSound())
        {
            this.sfx.PlayOneShot(this.success);
        }
    }
    
    public virtual void PlayFail()
    {
        if (this.userData.IsSound())
        {
            this.sfx.PlayOneShot(this.fail);
        }
    }
    
    public virtual void PlayTimer()
    {
        if (this.userData.IsSound())
        {
            this.sfx.PlayOneShot(this.timer);
        }
    }
    
    public virtual void PlayLobby()
    {
        if (this.userData.IsSound())
        {
            this.sfx.PlayOneShot(this.lobby);
        }
    }
}
