/*
 * Tap gestures with an interval setting, a can-tap flag and a stream of taps.
 */
using System;

namespace PrimeFramework.Gesture
{
  public interface ITapEventSystem
  {
    float IntervalAction { get; set; }
    bool CanTap { get; }
    IObservable<TapEventSystem.TapEventData> OnTapAsObservable { get; }
  }
}
