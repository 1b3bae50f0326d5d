/// <summary>
/// 非继承MONO功能的单例模板, the name the CppInterface classes use for Singleton.
/// </summary>
public abstract class MySingleton<T> : Singleton<T> where T : class
{
}
