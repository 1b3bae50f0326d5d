using UnityEngine;

/// <summary>
/// object扩展类,扩展object拥有的属性和方法
/// </summary>

public static class ObjectEx
{
    /// <summary>
    /// C#中的as用法
    /// 不同的是以"."的方式直接转型为 T 类型
    /// </summary>
    public static T CastTo<T>(this object obj) where T : class
    {
        // Returns null when obj is null or not a T, and never throws.
        return obj as T;
    }
}
