/*
 * Plays background music through a shared clip list and source pool. A key or enum name is
 * resolved to an AudioInfo, idle sources for that entry are returned to the pool, and a playing
 * source is faded out before a new one is rented and started. Fading and playing are
 * Observable.Create sequences, and the fade advances once per frame until the volume drops below
 * 0.1.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using UniRx;
using UnityEngine;

#endregion

namespace PrimeFramework.Audio
{
    public class BgmPlayer
    {
        private readonly PlayerArgument _argument;

        public BgmPlayer(PlayerArgument argument)
        {
            _argument = argument;
        }

        public void Play(Enum @enum, float fadeSpeedRate = 0.9f)
        {
            // Uses the enum member's name, so the entry's IdentifierKey must match it exactly.
            Play(@enum.ToString(), fadeSpeedRate);
        }

        public void Play(string identifierKey, float fadeSpeedRate = 0.9f)
        {
            (bool isFind, AudioInfo audioInfo) = _argument.Clip.GetBgmAudioInfo(identifierKey);
            if (!isFind)
            {
                Debug.LogError($"指定されたBGMがありません{identifierKey}");
                return;
            }

            // Only sources rented for this same entry are checked; BGM from another entry keeps
            // playing. A source that finished or was paused is returned first, so only a playing
            // one is faded out.
            ReturnNoPlayingSource(audioInfo);
            AudioSource nowPlaySource = _argument.Pool.Bgm.RentList(audioInfo).FirstOrDefault();
            // PlayAsObservable runs its ReturnNoPlayingSource as soon as the chain is built, but
            // it rents and starts a source only after the fade completes.
            if (nowPlaySource != null)
            {
                // Concat starts playback only after the fade completes; if the fade errors, the new
                // track never starts.
                FadeOutBgmAsObservable(audioInfo, fadeSpeedRate)
                    .Concat(PlayAsObservable(audioInfo)).Subscribe();
            }
            else
            {
                PlayAsObservable(audioInfo).Subscribe();
            }
        }

        private IObservable<Unit> FadeOutBgmAsObservable(AudioInfo info, float fadeOutSpeed = 0.9f)
        {
            return Observable.Create<Unit>(observer =>
            {
                // The source is looked up when the sequence is subscribed to, not when this method
                // is called.
                var nowPlaySource = _argument.Pool.Bgm.RentList(info).FirstOrDefault();
                if (nowPlaySource == null)
                {
                    observer.OnError(new Exception("曲が再生されていません"));
                    return Disposable.Empty;
                }

                if (!nowPlaySource.isPlaying)
                {
                    observer.OnError(new Exception("Not Playing BGM..."));
                    return Disposable.Empty;
                }

                if (nowPlaySource.isPlaying)
                {
                    // Each frame lowers the volume by deltaTime × speed × 2. At speed 0.9 that is
                    // 1.8 per second, so starting from volume 1 the fade ends after about 0.5 s,
                    // when the volume falls below 0.1.
                    return Observable.EveryUpdate()
                        .Select(_ => nowPlaySource.volume -= Time.deltaTime * fadeOutSpeed * 2)
                        .TakeWhile(vol => 0.1f <= vol)
                        .DoOnCompleted(() =>
                        {
                            nowPlaySource.Stop();
                            // Returning the source before OnCompleted frees a pool slot for the
                            // track that Concat plays next.
                            _argument.Pool.Bgm.Return(info, nowPlaySource);
                            observer.OnCompleted();
                        }).Subscribe()
                        .AddTo(nowPlaySource);
                }
                else
                {
                    observer.OnCompleted();
                }

                // The returned disposable is empty, so disposing the outer subscription does not
                // halt a running fade. The inner subscription ends when the source's GameObject is
                // destroyed.
                return Disposable.Empty;
            });
        }

        private IObservable<Unit> PlayAsObservable(AudioInfo audioInfo)
        {
            // Runs as soon as the sequence is built, not at subscription.
            ReturnNoPlayingSource(audioInfo);
            return Observable.Create<Unit>(observer =>
            {
                // Counts only the sources rented for this entry. With DuplicateSize 5 and five
                // sources already rented, a sixth play raises an error instead of renting.
                if (audioInfo.DuplicateSize <= _argument.Pool.Bgm.RentList(audioInfo).Count)
                {
                    observer.OnError(new Exception($"{audioInfo.DisplayName} MAX_DUPLICATE_SIZE"));
                    return Disposable.Empty;
                }

                var source = _argument.Pool.Bgm.Rent(audioInfo);
                source.clip = audioInfo.AudioClip;
                // Resets the volume because a reused source may still hold a faded value.
                source.volume = audioInfo.Volume;
                source.outputAudioMixerGroup = audioInfo.AudioMixerGroup;
                source.Play();

                return Disposable.Empty;
            });
        }

        public void Stop()
        {
            // Returns every rented BGM source, for every entry, to the pool without a fade.
            _argument.Pool.Bgm.ReturnAll();
        }

        public void FadeOut(string identifierKey, float fadeSpeedRate = 0.9f)
        {
            (bool isFind, AudioInfo audioInfo) = _argument.Clip.GetBgmAudioInfo(identifierKey);
            if (!isFind)
            {
                Debug.LogError($"指定されたBGMがありません{identifierKey}");
                return;
            }

            // Errors such as nothing playing for this entry are logged instead of thrown.
            FadeOutBgmAsObservable(audioInfo, fadeSpeedRate).Subscribe(_ => { }, Debug.LogError);
        }

        /// <summary>
        /// 再生していないAudioSourceは即返却
        /// </summary>
        private void ReturnNoPlayingSource(AudioInfo key)
        {
            // FindAll builds a separate list, so returning sources to the pool does not disturb
            // the list being iterated.
            List<AudioSource> findList = _argument.Pool.Bgm.RentList(key).FindAll(source => !source.isPlaying);
            findList.ForEach(source => { _argument.Pool.Bgm.Return(key, source); });
        }
    }
}
