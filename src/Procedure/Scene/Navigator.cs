namespace PrimeFramework.Procedure.Scene
{
    /// <summary>
    /// The navigator that INavigationService hands out.
    /// </summary>
    public class Navigator
    {
    }
}
