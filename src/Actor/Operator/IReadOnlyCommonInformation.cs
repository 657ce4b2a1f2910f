/*
 * Exposes read-only name and category strings for an operator.
 */
namespace PrimeFramework.Actor.Operator
{
  public interface IReadOnlyCommonInformation
  {
    string Name { get; }

    string Category { get; }
  }
}
