using UnityEngine.UI;

namespace PrimeFramework.URP.DIalog
{
  /// <summary>
  /// A dialog with only a positive button.
  /// </summary>
  public interface IConfirm: IDialogFrame
  {
    /// <summary>
    /// Gets the positive button.
    /// </summary>
    Button OkButton { get; }
  }
}
