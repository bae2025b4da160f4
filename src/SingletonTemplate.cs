/// <summary>
/// 单例模板：SingletonTemplate&lt;T&gt;.Instance 与 T.Instance 是同一个对象
/// </summary>
public class SingletonTemplate<T> where T : new()
{
    public static T Instance = new T();
}
