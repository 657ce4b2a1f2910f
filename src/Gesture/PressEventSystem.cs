namespace PrimeFramework.Gesture
{
    /// <summary>
    /// Press gestures; IPressEventSystem reports their state.
    /// </summary>
    public class PressEventSystem
    {
        public enum PressStateEnum
        {
            Down,
            Up
        }
    }
}
