namespace PrimeFramework.URP.Ui
{
    /// <summary>
    /// A screen's or window's place in its stack.
    /// </summary>
    public class StackHandle
    {
    }
}
