namespace PrimeFramework.Gesture
{
    /// <summary>
    /// Tap gestures; ITapEventSystem reports each tap as TapEventData.
    /// </summary>
    public class TapEventSystem
    {
        public class TapEventData
        {
        }
    }
}
