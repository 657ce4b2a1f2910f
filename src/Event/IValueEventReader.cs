/*
 * Read-only view of a key and argument pair, covariant in both.
 */
namespace PrimeFramework.Event
{
    public interface IValueEventReader<out T1, out T2>
    {
        T1 Key { get; }

        T2 Argument { get; }
    }
}
