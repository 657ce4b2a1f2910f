/*
 * Dialog frame with a reactive float amount for showing progress.
 */
using UniRx;

namespace PrimeFramework.URP.DIalog
{
  public interface IProgress : IDialogFrame
  {
    FloatReactiveProperty Amount { get; }
  }
}
