namespace PrimeFramework.Procedure.Scene
{
    /// <summary>
    /// The scene keys of a navigation together with its argument.
    /// </summary>
    public interface INavigationArgument : INavigationArgumentScene, INavigationArgumentObject
    {
    }
}
