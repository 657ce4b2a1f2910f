/*
 * The static Instance is created once with new T() when the closed generic type is initialized.
 */
namespace PrimeFramework.Utilities
{
  public class Singleton<T> where T : class, new()
  {
    public static readonly T Instance = new T();

    protected Singleton()
    {
      Init();
    }

    protected virtual void Init()
    {

    }
  }
}
