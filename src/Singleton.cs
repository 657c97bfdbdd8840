/// <summary>
/// One shared instance of T, made on the first call to Instance().
/// </summary>
public class Singleton<T> where T : new()
{
    private static T s_kInstance;

    public static T Instance()
    {
        if (s_kInstance == null)
        {
            s_kInstance = new T();
        }

        return s_kInstance;
    }
}
