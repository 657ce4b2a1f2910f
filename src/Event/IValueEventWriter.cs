/*
 * Writable key and argument pair, the writer side of value events.
 */
namespace PrimeFramework.Event
{
    public interface IValueEventWriter<T1, T2>
    {
        T1 Key { get; set; }

        T2 Argument { get; set; }
    }
}
