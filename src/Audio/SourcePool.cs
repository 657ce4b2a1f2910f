/*
 * Keeps two pools of AudioSource instances, one for SE and one for BGM, which both instantiate
 * their prefab under the same parent. Each pool extends ObjectPool and also records which sources
 * are rented for each AudioInfo entry. Callers can then find or return the sources of one entry,
 * or return those of every entry at once. Only Rent(info) adds to that record; a source taken with
 * the plain Rent is not recorded, so Return(info, source) and ReturnAll do not reach it.
 */
#region

using System.Collections.Generic;
using System.Linq;
using UniRx.Toolkit;
using UnityEngine;

#endregion

namespace PrimeFramework.Audio
{
    /// <summary>
    /// The pools of SE and BGM sources, created under one parent.
    /// </summary>
    public class SourcePool
    {
        public readonly AudioSourcePool Se;
        public readonly AudioSourcePool Bgm;

        public SourcePool(Transform parent, AudioSource sePrefab, AudioSource bgmPrefab)
        {
            Se = new AudioSourcePool(parent, sePrefab);
            Bgm = new AudioSourcePool(parent, bgmPrefab);
        }

        /// <summary>
        /// Records which sources are rented for each entry.
        /// </summary>
        public class AudioSourcePool : ObjectPool<AudioSource>
        {
            private readonly Transform _parent;
            private readonly AudioSource _prefab;
            /// <summary>
            /// A key stays after its list empties, so RentList for it gives an empty list.
            /// </summary>
            private readonly Dictionary<AudioInfo, List<AudioSource>> _rented = new Dictionary<AudioInfo, List<AudioSource>>();

            public AudioSourcePool(Transform parent, AudioSource prefab)
            {
                _parent = parent;
                _prefab = prefab;
            }

            protected override AudioSource CreateInstance()
            {
                // Instances are parented under the shared parent and go with it when it is
                // destroyed.
                return Object.Instantiate(_prefab, _parent);
            }

            /// <summary>
            /// A returned source stops playing.
            /// </summary>
            protected override void OnBeforeReturn(AudioSource instance)
            {
                // The source is stopped before the base deactivates it.
                instance.Stop();
                base.OnBeforeReturn(instance);
            }

            public AudioSource Rent(AudioInfo info)
            {
                AudioSource source = Rent();
                if (!_rented.TryGetValue(info, out List<AudioSource> sources))
                {
                    _rented[info] = sources = new List<AudioSource>();
                }

                sources.Add(source);
                return source;
            }

            /// <summary>
            /// A copy of the sources rented for the entry; empty when none.
            /// </summary>
            public List<AudioSource> RentList(AudioInfo info)
            {
                // It returns a copy, so a caller can return sources while iterating without
                // changing the list it walks.
                return _rented.TryGetValue(info, out List<AudioSource> sources) ? sources.ToList() : new List<AudioSource>();
            }

            public void Return(AudioInfo info, AudioSource source)
            {
                // A source not recorded for this entry, or already returned, is ignored. This
                // keeps a second return from queuing it twice.
                if (_rented.TryGetValue(info, out List<AudioSource> sources) && sources.Remove(source))
                {
                    Return(source);
                }
            }

            public void ReturnAll()
            {
                // This calls the base Return, which leaves the lists untouched while they are
                // enumerated. The record is cleared only after the loop.
                foreach (AudioSource source in _rented.Values.SelectMany(sources => sources))
                {
                    Return(source);
                }

                _rented.Clear();
            }
        }
    }
}
