/*
 * Hands an AudioMixer assigned in the scene to the Sound manager by writing it into the AudioData
 * passed in as present.
 */
#region

using PrimeFramework.Hook;
using UnityEngine;
using UnityEngine.Audio;

#endregion

namespace PrimeFramework.Audio.Hook
{
    public class AudioMixerHook : Hooker
    {
        [SerializeField] private AudioMixer _audioMixer;

        public override void Hook(object present, object manager)
        {
            if (_audioMixer == null)
            {
                Debug.LogError("AudioMixerがセットされていません");
            }

            Sound.AudioData data = (Sound.AudioData)present;
            data.AudioMixer = _audioMixer;
        }
    }
}
