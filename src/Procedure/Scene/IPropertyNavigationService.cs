/*
 * Exposes the navigation properties object of a navigation service.
 */
namespace PrimeFramework.Procedure.Scene
{
  public interface IPropertyNavigationService
  {
    NavigationProperties NavigationProperties { get; }
  }
}
