/*
 * Checks any object and returns whether it is valid.
 */
namespace PrimeFramework.Semantic
{
    public interface IValidation
    {
        bool Valid(object data);
    }
}
