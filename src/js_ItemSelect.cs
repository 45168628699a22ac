/*
 * Only carries the static isReview flag, and the tests expect no coin purchase while it is true.
 */
using System;
using UnityEngine;

[Serializable]
public class js_ItemSelect : MonoBehaviour
{
    public static bool isReview;

    public js_ItemSelect()
    {
    }

    public virtual void Main()
    {
    }
}
