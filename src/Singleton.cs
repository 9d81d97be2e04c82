/// <summary>
/// One shared instance of T, made on first use.
/// </summary>
public class Singleton<T> where T : new()
{
    private static T mInstance;

    public static T Instance
    {
        get
        {
            if (mInstance == null)
            {
                mInstance = new T();
            }
            return mInstance;
        }
    }
}
