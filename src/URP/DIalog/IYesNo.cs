using UnityEngine.UI;

namespace PrimeFramework.URP.DIalog
{
  /// <summary>
  /// Adds a negative button to a confirm dialog.
  /// </summary>
  public interface IYesNo : IConfirm
  {
    /// <summary>
    /// Get the negative button.
    /// </summary>
    Button NoButton { get; }
  }
}
