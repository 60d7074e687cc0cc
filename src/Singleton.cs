/// <summary>
/// Each closed type holds one T, created at type initialization.
/// </summary>
public class Singleton<T> where T : new()
{
    public static readonly T mInstance = new T();
}
