using System;
using UniRx;
using UnityEngine;
using UnityEngine.UI;

namespace PrimeFramework.URP.DIalog
{
  /// <summary>
  /// Common parts of every dialog.
  /// </summary>
  public interface IDialogFrame
  {
    Text Title { get; }

    Text Body { get; }

    GameObject GameObject { get; }

    /// <summary>
    ///  Stream called when the dialog ends.
    /// </summary>
    IObservable<Unit> CloseAsObservable { get; }

    /// <summary>
    /// Gets the subscriber of dialog.
    /// </summary>
    CompositeDisposable CompositeDisposable { get; }
  }
}
