/*
 * Configures stroke detection by stroke length, stroke count and a restart flag, and emits strokes
 * through a subject.
 */
using UniRx;
using UnityEngine.EventSystems;

namespace PrimeFramework.Gesture
{
  public interface IStrokeEventSystem
  {
    float StrokeLength { get; set; }
    int MaxStrokeCount { get; set; }
    bool CompleteAndRestart { get; set; }
    bool CanDrag { get; }
    Subject<PointerEventData> StrokeEvent { get; }
  }
}
