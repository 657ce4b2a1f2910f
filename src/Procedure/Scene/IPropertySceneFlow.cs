/*
 * Scene flow that exposes a property-based navigation service.
 */
namespace PrimeFramework.Procedure.Scene
{
  public interface IPropertySceneFlow
  {
    IPropertyNavigationService PropertyNavigationService { get; }
  }
}
