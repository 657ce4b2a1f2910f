/*
 * Transition component with a settable float range value.
 */
namespace PrimeFramework.URP.Transition
{
  public interface ITransitioner
  {
    float Range { get; set; }
  }
}
