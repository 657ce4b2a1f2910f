/*
 * Holds a navigation argument as a settable object.
 */
namespace PrimeFramework.Procedure.Scene
{
  public interface INavigationArgumentObject
  {
    object Argument { get; set; }
  }
}
