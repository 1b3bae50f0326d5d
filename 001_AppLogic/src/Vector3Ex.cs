/*
 * Vector3 helpers: per-axis easing through MathfEx, horizontal length ignoring Y, and conversion
 * to and from "x,y,z" text.
 */
using UnityEngine;
using System;

/// <summary>
///  Vector3 扩展类
/// </summary>
public static class Vector3Ex
{
    /// <summary>
    /// 渐出
    /// </summary>
    /// <returns></returns>
    public static Vector3 EaseOutSine(Vector3 start, Vector3 end, float val)
    {
        return new Vector3(MathfEx.EaseOutSine(start.x, end.x, val),
            MathfEx.EaseOutSine(start.y, end.y, val),
            MathfEx.EaseOutSine(start.z, end.z, val));
    }

    /// <summary>
    /// 开方求XZ 长度（不包含Y轴）
    /// </summary>
    /// <returns></returns>
    public static float XZMagnitude(Vector3 start)
    {
        // Squares in double before the square root, so (3, 7, 4) gives 5.
        return Mathf.Sqrt((float)((double)start.x * start.x + (double)start.z * start.z));
    }

    /// <summary>
    /// 求XZ 长度（不包含Y轴）
    /// </summary>
    /// <returns></returns>
    public static float XZSqrtMagnitude(Vector3 start)
    {
        // Returns the squared XZ length with no square root, so (3, 7, 4) gives 25.
        return (float)((double)start.x * start.x + (double)start.z * start.z);
    }

    /// <summary>  
    /// 将一个字符串转换为一个Vector3，根据逗号分割  
    /// </summary>  
    /// <param name="txt"></param>  
    /// <returns></returns>  
    public static Vector3 StringToVector3(string txt)
    {
        Vector3 v3 = Vector3.zero;
        string[] ts = txt.Split(',');
        // Anything other than exactly three comma-separated parts gives the zero vector;
        // parentheses are not stripped, and Convert.ToSingle parses with the current culture.
        if (ts.Length == 3)
        {
            v3.x = Convert.ToSingle(ts[0]);
            v3.y = Convert.ToSingle(ts[1]);
            v3.z = Convert.ToSingle(ts[2]);
        }
        return v3;
    }

    /// <summary>  
    /// Vector3转换为逗号分开的字符串  
    /// </summary>  
    public static string Vector3ToString(Vector3 v3)
    {
        // Writes the components without parentheses, in the form StringToVector3 reads.
        return string.Format("{0},{1},{2}", v3.x, v3.y, v3.z);
    }
}
