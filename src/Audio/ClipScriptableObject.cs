/*
 * Asset that holds the SE and BGM entry lists and resolves a key to its entry in either list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace PrimeFramework.Audio
{
    [Serializable]
    public class ClipScriptableObject : ScriptableObject
    {
        [SerializeField] private List<AudioInfo> _seList;
        [SerializeField] private List<AudioInfo> _bgmList;
        public List<AudioInfo> SeList => _seList;
        public List<AudioInfo> BgmList => _bgmList;

        public Tuple<bool, AudioInfo> GetBgmAudioInfo(string identifierKey)
        {
            return FetchAudioInfo(_bgmList, identifierKey);
        }

        public Tuple<bool, AudioInfo> GetSeAudioInfo(string identifierKey)
        {
            return FetchAudioInfo(_seList, identifierKey);
        }

        private Tuple<bool, AudioInfo> FetchAudioInfo(List<AudioInfo> infos, string identifierKey)
        {
            // The match is case-sensitive, and the first entry wins when keys repeat. When nothing
            // matches, the flag is false and the entry is null.
            AudioInfo find = infos.FirstOrDefault(info => info.IdentifierKey == identifierKey);
            return new Tuple<bool, AudioInfo>(find != null, find);
        }
    }
}
