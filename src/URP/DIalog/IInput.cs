using System;
using System.Collections.Generic;
using UnityEngine.UI;

namespace PrimeFramework.URP.DIalog
{
  /// <summary>
  /// An input dialog whose values are validated before SuccessAsObservable emits.
  /// </summary>
  public interface IInput : IDialogFrame
  {
    /// <summary>
    /// Gets the input dictionary.
    /// This dictionary key/value is a setting in the script when instantiating the dialog and is automatically set from the UI.
    /// </summary>
    Dictionary<string, object> InputDictionary { get; }

    /// <summary>
    /// success if Validation passes
    /// </summary>
    IObservable<Dictionary<string, object>> SuccessAsObservable { get; }

    /// <summary>
    /// fails if Validation does not pass
    /// </summary>
    IObservable<Exception> FailureAsObservable { get; }

    /// <summary>
    /// Gets the button for success
    /// </summary>
    Button OkButton { get; }

    /// <summary>
    /// Gets the button for failure.
    /// </summary>
    Button NoButton { get; }

    /// <summary>
    /// Gets the delegate that validates the <see cref=SuccessAsObservable>.
    /// If this delegate returns false, the <see cref=FailureAsObservable> will be called, not Success
    /// </summary>
    Func<Dictionary<string, object>, bool> Validation { get; }
  }
}
