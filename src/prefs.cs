/*
 * Wraps PlayerPrefs so that ints, floats, strings and arrays are stored as padded text.
 * EncodeValue puts each character of the value at every fifth position and fills the four
 * positions after it with random characters from noiseString. DecodeValue keeps every fifth
 * character again. Bools skip this and are stored as plain 0 or 1 ints. noiseString is set in
 * Awake, so encoding must not run before Awake.
 */
using System;
using System.Text;
[Serializable()]
public class prefs : UnityEngine.MonoBehaviour
{
    private string noiseString;
    
    public virtual void Awake()
    {
        this.noiseString = "zxcvbnmlkjh-gfdsaqwe+rtyuiop0987!654?321@#%&==";
    }
    
    public virtual void SetInt(string keyValue, int intValue)
    {
        UnityEngine.PlayerPrefs.SetString(keyValue, this.EncodeValue(intValue.ToString()));
    }
    
    public virtual int GetInt(string keyValue)
    {
        int result;
        // A missing key reads back as empty text, and DecodeValue of empty text returns null
        // before parsing.
        result = UnityScript.Lang.UnityBuiltins.parseInt(this.DecodeValue(UnityEngine.PlayerPrefs.GetString(keyValue)));
        UnityEngine.MonoBehaviour.print((((">> get int : " + keyValue) + "  ") + result));
        return result;
    }
    
    public virtual void SetFloat(string keyValue, float floatValue)
    {
        UnityEngine.PlayerPrefs.SetString(keyValue, this.EncodeValue(floatValue.ToString()));
    }
    
    public virtual float GetFloat(string keyValue)
    {
        float result;
        result = UnityScript.Lang.UnityBuiltins.parseFloat(this.DecodeValue(UnityEngine.PlayerPrefs.GetString(keyValue)));
        UnityEngine.MonoBehaviour.print((">> get float result : " + result));
        return result;
    }
    
    public virtual void SetString(string keyValue, string stringValue)
    {
        UnityEngine.PlayerPrefs.SetString(keyValue, this.EncodeValue(stringValue));
    }
    
    public virtual string GetString(string keyValue)
    {
        return this.DecodeValue(UnityEngine.PlayerPrefs.GetString(keyValue));
    }
    
    public virtual void SetArray(string keyValue, UnityScript.Lang.Array arrayValue)
    {
        // Elements are joined with commas before encoding, so an element that contains a comma
        // can't be told apart from two elements in the stored text.
        UnityEngine.PlayerPrefs.SetString(keyValue, this.EncodeValue(arrayValue.join(",")));
    }
    
    public virtual void SetBool(string keyValue, bool boolValue)
    {
        int storedValue;
        if (boolValue)
        {
            storedValue = 1;
        }
        else
        {
            storedValue = 0;
        }
        UnityEngine.PlayerPrefs.SetInt(keyValue, storedValue);
    }
    
    public virtual bool GetBool(string keyValue)
    {
        bool result;
        // Any stored value other than 1 reads as false, including the 0 that PlayerPrefs returns
        // for a missing key.
        if ((UnityEngine.PlayerPrefs.GetInt(keyValue) == 1))
        {
            result = true;
        }
        else
        {
            result = false;
        }
        return result;
    }
    
    public virtual string EncodeValue(string stringValue)
    {
        string result;
        result = null;
        int numberOfChars;
        // Output is five times the input length. For example, "42" becomes 10 characters, with '4'
        // at index 0, '2' at index 5 and noise at the rest. Empty input leaves result null.
        numberOfChars = (stringValue.Length * 5);
        for (int i = 0; i <= (numberOfChars - 1); i++)
        {
            if ((i % 5) == 0)
            {
                result = (result + stringValue[i / 5]);
            }
            else
            {
                result = (result + this.noiseString[UnityEngine.Random.Range(0, (this.noiseString.Length - 1))]);
            }
        }
        return result;
    }
    
    public virtual string DecodeValue(string stringValue)
    {
        string result;
        result = null;
        for (int i = 0; i <= (stringValue.Length - 1); i++)
        {
            // Only indices 0, 5, 10 and so on are kept, which inverts EncodeValue whatever noise
            // it inserted.
            if ((i % 5) == 0)
            {
                result = (result + stringValue[i]);
                UnityEngine.MonoBehaviour.print((">> decoding now : " + (i / 100)));
            }
        }
        return result;
    }
}
