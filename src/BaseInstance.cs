/// <summary>
/// Singleton base for classes that are not components; created on first use.
/// </summary>
public abstract class BaseInstance<T> : InstanceInterFace where T : class, new()
{
    private static T instance;
    public static T Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new T();
            }
            return instance;
        }
    }

    protected BaseInstance()
    {
        InstanceManager.Instance.AddInstance(this);
    }

    public abstract void CleanUpData();
}
