/*
 * Counts frame time toward LimitTime. Each Update call adds Time.deltaTime while the timer is
 * enabled and not completed. On reaching the limit, it marks completion, resets CurrentTime to
 * zero and invokes FireDelegate, and it stays completed until Reset is called.
 */
using UnityEngine;

namespace PrimeFramework.Utilities
{
  public class Timer
  {
    private bool _isEnable = true;
    /// <summary>
    /// 完了しているかどうか
    /// </summary>
    public bool IsCompleted { get; private set; }

    /// <summary>
    /// 現在の経過時間
    /// </summary>
    public float CurrentTime { get; private set; }

    /// <summary>
    /// 残り時間
    /// </summary>
    public float RemainingTime
    {
      get => LimitTime - CurrentTime;
      private set { }
    }

    /// <summary>
    /// 完了するまでの制限時間
    /// </summary>
    public float LimitTime { get; set; }

    public Delegate.VoidDelegate FireDelegate { get; set; }

    /// <summary>
    /// Timerが有効かどうか
    /// </summary>
    public bool IsEnable
    {
      set => _isEnable = value;
      get => _isEnable;
    }

    /// <summary>
    /// 計測をリセットします。（ループや再利用の際に使用してください）
    /// </summary>
    public void Reset()
    {
      CurrentTime = 0;
      IsCompleted = false;
    }

    public bool Update()
    {
      if (IsEnable == false || IsCompleted == true)
        return false;

      CurrentTime += Time.deltaTime;

      // Example: with LimitTime 1 and 0.4-second frames, the third call completes, at 1.2.
      if (CurrentTime >= LimitTime)
      {
        IsCompleted = true;
        // CurrentTime is zeroed here, so after completion RemainingTime reads LimitTime, not zero.
        CurrentTime = 0;
        FireDelegate?.Invoke();

        return true;
      }
      else
      {
        return false;
      }
    }
  }
}
