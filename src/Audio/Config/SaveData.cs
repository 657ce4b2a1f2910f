/*
 * Serialized root of the sound settings file: the SE and BGM configs plus a vibration flag that is
 * on by default.
 */
#region

using System;
using UniRx;

#endregion

namespace PrimeFramework.Audio.Config
{
    [Serializable]
    public class SaveData
    {
        public AudioConfig Se = new AudioConfig();
        public AudioConfig Bgm = new AudioConfig();
        public BoolReactiveProperty IsVibrationOn = new BoolReactiveProperty(true);
    }
}
