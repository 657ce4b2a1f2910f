/*
 * Measures scaled game time between Start and Stop using Time.time; calling Stop when not running
 * returns the last measured value, or zero before any.
 */
using UnityEngine;

namespace PrimeFramework.Utilities.StopWatch
{
  public class TimeScaleStopWatch
  {
    public bool IsStarted { get; private set; }

    private float _startUpTime;
    private float _currentTime;

    public void Start()
    {
      _startUpTime = Time.time;
      IsStarted = true;
    }

    public float Stop()
    {
      if (IsStarted)
      {
        _currentTime = Time.time - _startUpTime;
        IsStarted = false;
      }

      return _currentTime;
    }
  }
}
