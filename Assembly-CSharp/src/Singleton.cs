/// <summary>
/// One shared instance of T, created on first use.
/// </summary>
public class Singleton<T> where T : class, new()
{
    private static T sm_instance;

    public static T Instance
    {
        get
        {
            if (sm_instance == null)
            {
                sm_instance = new T();
            }
            return sm_instance;
        }
    }
}
