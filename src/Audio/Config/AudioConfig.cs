/*
 * Holds one sound group's enabled flag and volume as reactive values.
 */
using System;
using UnityEngine;
using UniRx;

namespace PrimeFramework.Audio.Config
{
    [Serializable]
    public class AudioConfig
    {
        [SerializeField] public BoolReactiveProperty Enable = new BoolReactiveProperty(true);
        [SerializeField] public FloatReactiveProperty Volume = new FloatReactiveProperty(1.0f);

        /// <summary>
        /// Re-sends the current values to every subscriber, which assigning an unchanged value
        /// would not do.
        /// </summary>
        public void ForceNotify()
        {
            Enable.SetValueAndForceNotify(Enable.Value);
            Volume.SetValueAndForceNotify(Volume.Value);
        }
    }
}
