/*
 * Pairs a read-only key with an argument that can be set.
 */
namespace PrimeFramework.Event
{
    public interface IValueEventAnchor<out T1, T2>
    {
        T1 Key { get; }

        T2 Argument { get; set; }
    }
}
