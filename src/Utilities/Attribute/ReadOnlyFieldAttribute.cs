using UnityEngine;

namespace PrimeFramework.Utilities.Attribute
{
    /// <summary>
    /// Shows the field in the Inspector without letting it be edited.
    /// </summary>
    public class ReadOnlyFieldAttribute : PropertyAttribute
    {
    }
}
