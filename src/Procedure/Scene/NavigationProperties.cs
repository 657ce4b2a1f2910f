namespace PrimeFramework.Procedure.Scene
{
    /// <summary>
    /// The properties that IPropertyNavigationService hands out.
    /// </summary>
    public class NavigationProperties
    {
    }
}
