/*
 * Splits loading into three parts. A controller starts and stops a load. A coroutine does the work
 * while it is given a stream of progress percentages. A read-only view lets callers subscribe to
 * progress and to the start of loading.
 */
using System;
using System.Collections;
using UniRx;

namespace PrimeFramework.Procedure.Load
{
  
  public interface ILoad
  {
    /// <summary>
    /// ロード開始
    /// 終了時に、loadingPercentObservableにDisposeが走る
    /// </summary>
    void StartLoading(ILoadCoroutine loadCoroutine);

    /// <summary>
    /// ロード停止
    /// </summary>
    void StopLoading();
  }

  public interface ILoadCoroutine
  {
    IEnumerator Process(IObservable<float> loadingPercentObservable);
  }

  public interface IReadOnlyLoad
  {
    /// <summary>
    /// ロード中のパーセンテージが流れてくるのを購読できる
    /// </summary>
    IObservable<float> OnLoadingAsObservable { get; }
    
    /// <summary>
    /// ロード開始を購読できる
    /// </summary>
    IObservable<Unit> OnBeginLoadAsObservable { get; }
  }
}
