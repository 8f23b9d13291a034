/*
 * Maps an IQ value to a character id from 1 to 9 by testing thresholds from the highest down, so
 * the first bound the value reaches wins; the result is also kept in the id field.
 */
using System;
[Serializable()]
public class processCharacter : UnityEngine.MonoBehaviour
{
    private int id;
    
    public virtual int CharacterId(float iq)
    {
        // The bounds are 100, 300, 600, 1200, 2400, 5000, 10000, 15000 and 20000, for ids 1 to 9.
        // For example, 2400 reaches the 2400 bound and gives 5, while 2399.9 gives 4.
        if ((iq >= 20000))
        {
            this.id = 9;
        }
        else
        {
            if ((iq >= 15000))
            {
                this.id = 8;
            }
            else
            {
                if ((iq >= 10000))
                {
                    this.id = 7;
                }
                else
                {
                    if ((iq >= 5000))
                    {
                        this.id = 6;
                    }
                    else
                    {
                        if ((iq >= 2400))
                        {
                            this.id = 5;
                        }
                        else
                        {
                            if ((iq >= 1200))
                            {
                                this.id = 4;
                            }
                            else
                            {
                                if ((iq >= 600))
                                {
                                    this.id = 3;
                                }
                                else
                                {
                                    if ((iq >= 300))
                                    {
                                        this.id = 2;
                                    }
                                    else
                                    {
                                        // A value below 100 reaches no bound, so id keeps its
                                        // value from the previous call, which is 0 on a fresh
                                        // component.
                                        if ((iq >= 100))
                                        {
                                            this.id = 1;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        return this.id;
    }
}
