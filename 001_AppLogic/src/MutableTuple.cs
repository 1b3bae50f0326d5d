/*
 * Holds one value of type T1 that callers can read and replace.
 */
using UnityEngine;

public class MutableTuple<T1>
{
    private T1 item1;

    public T1 Item1
    {
        get
        {
            return item1;
        }
        set
        {
            item1 = value;
        }
    }
}
