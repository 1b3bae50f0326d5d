using System;
using UnityEngine;

/// <summary>
///非继承MONO功能的单例模板
/// 创建PlayerManager需要创建
/// public class PlayerManager : Singleton<PlayerManager>
/// </summary>

public abstract class Singleton<T> where T : class
{
    /// <summary>
    /// Each closed type T gets its own static field and therefore its own instance.
    /// </summary>
    private static T _instance = null;

    /// <summary>
    /// Creates/gets the instance of a singleton. Never returns null.
    /// </summary>
    public static T Create()
    {
        return Get();
    }

    /// <summary>
    /// Returns the instance of this singleton.
    /// </summary>
    public static T Get()
    {
        // Lazy. The instance is created on first access through Create, Get or Instance.
        if (_instance == null)
        {
            // Needs a public parameterless constructor on T. Otherwise Activator throws.
            _instance = Activator.CreateInstance<T>();
            if (_instance == null)
            {
                Debug.LogError("Failed to create the instance of " + typeof(T) + " as singleton!");
            }
        }

        return _instance;
    }

    public static T Instance
    {
        get
        {
            return Get();
        }
    }

    public static void Release()
    {
        // Only drops the reference. The next Get creates a fresh instance.
        _instance = null;
    }

    protected Singleton()
    {
    }
}

/// <summary>
/// ScriptableObject 单例模板
/// </summary>
public abstract class ScriptableObjectCreateSingleton<T> : ScriptableObject where T : ScriptableObjectCreateSingleton<T>
{
    private static T _instance = null;
    /// <summary>
    /// 外部创建的
    /// 在Manager类初始化前调用加载脚本对象
    /// </summary>
    public static T Create(string name)
    {
        // Returns null if no asset of type T with this name is under a Resources folder. Get stays
        // null until this is called.
        _instance = Resources.Load<T>(name);
        return _instance;
    }

    public static T Get()
    {
        return _instance;
    }

    public static void Release()
    {
        _instance = null;
    }
}

/// <summary>
/// MonoBehaviour 单例模板
/// </summary>
public abstract class MonoBehaviourCreateSingleton<T> : MonoBehaviour where T : MonoBehaviourCreateSingleton<T>
{
    private static T _instance = null;

    /// <summary>
    /// 创建自身MonoBehaviour,游戏对象有可能被删掉的
    /// </summary>
    public static T Create(GameObject go)
    {
        // Each call adds another component and replaces the reference. Earlier components stay on
        // their objects.
        _instance = go.AddComponent<T>();
        return _instance;
    }

    /// <summary>
    /// 获得自身MonoBehaviour
    /// </summary>
    public static T Get()
    {
        return _instance;
    }

    public static void Release()
    {
        // Destroy takes effect at the end of the frame, but the reference is cleared immediately.
        Destroy(_instance);
        _instance = null;
    }

}

/// <summary>
/// MonoBehaviour单件类：脚本类直接附着在场景挂载好的GameObject上
/// </summary>
public abstract class MonoBehaviourSingleton<T> : MonoBehaviour where T : MonoBehaviourSingleton<T>
{
    //全局访问点
    protected static T _instance = null;

    //保护级构造函数，阻止外部实例化  
    //  但子类可以构造  
    protected MonoBehaviourSingleton()
    {
        //构造函数中子类做初始化处理  
        _instance = this as T;
    }

    /// <summary>
    /// 获得类的实例
    /// </summary>
    public static T Get()
    {
        // Holds whichever subclass instance was constructed last. It is null until one is created.
        return _instance;
    }

    public static void Release()
    {
        // Only clears the reference. The component stays on its GameObject.
        _instance = null;
    }
}
