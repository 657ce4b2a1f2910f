#region

using PrimeFramework.DI;
using UnityEngine;
using UnityEngine.Audio;

#endregion

namespace PrimeFramework.Audio
{
    /// <summary>
    /// The sound manager: its hooks give the mixer and the players' argument; it hands out the
    /// BGM player.
    /// </summary>
    public class Sound : BaseManager
    {
        private readonly AudioData _audioData = new AudioData();

        public AudioMixer AudioMixer { get; private set; }

        public BgmPlayer Bgm { get; private set; }

        /// <summary>
        /// Pooled sources are created under the manager.
        /// </summary>
        public Transform AudioSourceParentTransform => transform;

        [RuntimeInitializeOnLoadMethod]
        private static void Initialize()
        {
            Container.BindToManager<Sound>();
        }

        protected override object HookPresent()
        {
            return _audioData;
        }

        protected override void Hooked()
        {
            base.Hooked();

            AudioMixer = _audioData.AudioMixer;
            Bgm = new BgmPlayer(_audioData.PlayerArgument);
        }

        /// <summary>
        /// What the hooks fill.
        /// </summary>
        public class AudioData
        {
            public AudioMixer AudioMixer;
            public PlayerArgument PlayerArgument;
        }
    }
}
