using UnityEngine.UI;

namespace PrimeFramework.URP.DIalog
{
  /// <summary>
  /// A dialog with a positive and a negative button.
  /// </summary>
  public interface IEither : IDialogFrame
  {
    /// <summary>
    /// Gets the positive button.
    /// </summary>
    Button OkButton { get; }

    /// <summary>
    /// Gets the negative button.
    /// </summary>
    Button NoButton { get; }
  }
}
