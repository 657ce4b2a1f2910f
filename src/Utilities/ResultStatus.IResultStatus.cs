/*
 * Read-only view of a result's status and the object that owns it.
 */
namespace PrimeFramework.Utilities
{
    public interface IResultStatus
    {
        public ResultStatus.Status GetStatus();

        public object Owner { get; }
    }
}
