/*
 * Computes new record values from a finished round, using the stored records in userData on the
 * _var object. It only returns the values and stores nothing itself.
 */
using System;
[Serializable()]
public class processPoint : UnityEngine.MonoBehaviour
{
    private userData userData;
    
    public virtual void Start()
    {
        this.userData = UnityEngine.GameObject.Find("_var").GetComponent<userData>();
    }
    
    public virtual float SetIQ(int totalCount, float timer)
    {
        float result;
        result = this.userData.RecordIQ();
        // 500 is divided by a float sum, so the division is in float. For example, a record of 100
        // with totalCount 20 and timer 5 gives 100 + 20 = 120.
        result += (500 / (totalCount + timer));
        if ((result <= 0))
        {
            result = 0;
        }
        // The round trip through the "F1" text rounds to one decimal; it writes no group separator,
        // so values of 1000 or more read back as well.
        result = UnityScript.Lang.UnityBuiltins.parseFloat(result.ToString("F1"));
        UnityEngine.MonoBehaviour.print((">> result IQ : " + result));
        return result;
    }
    
    public virtual float SetTime(float timer)
    {
        float _recordTime = this.userData.RecordTime();
        float result;
        // A stored time of 0 means there is no record yet, so the timer is taken. Otherwise the
        // smaller value is kept: record 12.3 and timer 10.04 give 10.04, which the F1 round trip
        // turns into 10.
        if (_recordTime != 0)
        {
            if ((_recordTime >= timer))
            {
                result = timer;
            }
            else
            {
                result = _recordTime;
            }
        }
        else
        {
            result = timer;
        }
        result = UnityScript.Lang.UnityBuiltins.parseFloat(result.ToString("F1"));
        UnityEngine.MonoBehaviour.print((">> record time : " + _recordTime));
        UnityEngine.MonoBehaviour.print((">> timer : " + timer));
        return result;
    }
}
