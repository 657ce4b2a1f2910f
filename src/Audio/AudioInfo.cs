/*
 * Describes one sound entry configured in the inspector, which players look up by IdentifierKey.
 */
#region

using System;
using UnityEngine;
using UnityEngine.Audio;

#endregion

namespace PrimeFramework.Audio
{
    [Serializable]
    public class AudioInfo
    {
        [Header("キー。Enumと同名を設定してください")]
        public string IdentifierKey;

        [Header("画面表示名")]
        public string DisplayName;

        [Header("再生曲")]
        public AudioClip AudioClip;

        [Header("グループを設定します")]
        public AudioMixerGroup AudioMixerGroup;

        [Header("デフォルト音量。全体の大きさはMixerで行う事")]
        [Range(0, 2)]
        public float Volume = 1;

        /// <summary>
        /// BgmPlayer refuses to start another playback once this many sources are rented for the
        /// entry.
        /// </summary>
        [Header("同時再生数")]
        public int DuplicateSize = 5;
    }
}
