/*
 * Declares an empty class with no fields or methods.
 */
#region

using UnityEngine;
using UnityEngine.Audio;

#endregion

namespace PrimeFramework.Audio
{
    public class AudioSourceSetting
    {
    }
}
