using System;
using System.Text;
/// <summary>
/// Stores values in PlayerPrefs as strings in which every fifth character is real and the other
/// four are random noise. Bools are the exception and are stored as plain ints.
/// </summary>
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
        string value;
        value = intValue.ToString();
        UnityEngine.PlayerPrefs.SetString(keyValue, this.EncodeValue(value));
    }
    
    public virtual int GetInt(string keyValue)
    {
        int result;
        result = default(int);
        // A missing key reads as an empty string, and parseInt turns that into 0.
        result = UnityScript.Lang.UnityBuiltins.parseInt(this.DecodeValue(UnityEngine.PlayerPrefs.GetString(keyValue)));
        UnityEngine.MonoBehaviour.print((((">> get int : " + keyValue) + "  ") + result));
        return result;
    }
    
    public virtual void SetFloat(string keyValue, float floatValue)
    {
        string value;
        value = floatValue.ToString();
        UnityEngine.PlayerPrefs.SetString(keyValue, this.EncodeValue(value));
    }
    
    public virtual float GetFloat(string keyValue)
    {
        float result;
        result = default(float);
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
        string result;
        result = null;
        result = this.DecodeValue(UnityEngine.PlayerPrefs.GetString(keyValue));
        return result;
    }
    
    public virtual void SetArray(string keyValue, UnityScript.Lang.Array arrayValue)
    {
        string value;
        value = arrayValue.join(",");
        UnityEngine.PlayerPrefs.SetString(keyValue, this.EncodeValue(value));
    }
    
    /// <summary>
    /// Bools bypass the noise encoding and are written as a plain 0 or 1 int. GetBool must
    /// therefore read them with PlayerPrefs.GetInt.
    /// </summary>
    public virtual void SetBool(string keyValue, bool boolValue)
    {
        bool isTrue = true;
        int storedValue;
        storedValue = default(int);
        bool condition;
        condition = boolValue;
        if ((condition == isTrue))
        {
            storedValue = 1;
        }
        else
        {
            if ((true != condition))
            {
                storedValue = 0;
            }
        }
        UnityEngine.PlayerPrefs.SetInt(keyValue, storedValue);
    }
    
    public virtual bool GetBool(string keyValue)
    {
        bool result;
        result = default(bool);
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
        System.Int32 length;
        length = stringValue.Length;
        System.Int32 numberOfChars;
        // Each input character becomes five output characters. For example "12" becomes 10
        // characters, with '1' at index 0 and '2' at index 5.
        numberOfChars = (length * 5);
        for (System.Int32 i = 0; i <= (numberOfChars - 1); i++)
        {
            if ((i % 5) == 0)
            {
                result = (result + stringValue[i / 5]);
            }
            else
            {
                // Random.Range with int arguments excludes its upper bound, so the last noise
                // character is never picked.
                result = (result + this.noiseString[UnityEngine.Random.Range(0, (this.noiseString.Length - 1))]);
            }
        }
        return result;
    }
    
    /// <summary>
    /// Keeps the characters at indices 0, 5, 10 and so on, which reverses EncodeValue. An empty
    /// input returns null, not an empty string.
    /// </summary>
    public virtual string DecodeValue(string stringValue)
    {
        string result;
        result = null;
        System.Int32 length;
        length = stringValue.Length;
        System.Int32 numberOfChars;
        numberOfChars = length;
        for (System.Int32 i = 0; i <= (numberOfChars - 1); i++)
        {
            if ((i % 5) == 0)
            {
                result = (result + stringValue[i]);
                UnityEngine.MonoBehaviour.print((">> decoding now : " + (i / 100)));
            }
        }
        return result;
    }
}
