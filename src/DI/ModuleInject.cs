namespace PrimeFramework.DI
{
    /// <summary>
    /// Handed to InstallBindings.
    /// </summary>
    public class ModuleInject
    {
    }
}
