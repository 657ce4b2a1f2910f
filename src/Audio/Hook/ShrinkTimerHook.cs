/*
 * Preloads pooled audio sources and starts timers that shrink the SE and BGM pools. It reads the
 * PlayerArgument already stored in AudioData, so it must run after the hook that creates it.
 */
#region

using System;
using PrimeFramework.Hook;
using UniRx;
using UnityEngine;

#endregion

namespace PrimeFramework.Audio.Hook
{
    public class ShrinkTimerHook : Hooker
    {
        [SerializeField]
        private Shrinker _seShrinker;

        [SerializeField]
        private Shrinker _bgmShrinker;

        private const int PreLoadThreshold = 2;
        private const int BgmPreLoadCount = 2;

        /// <summary>
        /// 途中でInstantiateして負荷がかかるのを防ぐために予め生成させるSEの数
        /// </summary>
        [Header("最初にプールさせるSEを総数から算出します")]
        [SerializeField]
        private float _defaultSeInstantiate = 0.5f;

        public override void Hook(object present, object baseManager)
        {
            Sound.AudioData audioData = (Sound.AudioData)present;
            Sound sound = (Sound)baseManager;

            PlayerArgument argument = audioData.PlayerArgument;

            // SEを総数から何%かスポーンさせておく
            int seCount = argument.Clip.SeList.Count;
            // The cast truncates: with a factor of 0.5, 20 SEs preload 10, 5 SEs preload 2, and 1
            // SE preloads none.
            int preLoadCount = (int)(seCount * _defaultSeInstantiate);
            // Subscribe starts the preload; its result is ignored.
            argument.Pool.Se.PreloadAsync(preLoadCount, PreLoadThreshold).Subscribe();

            // BGMは最初に2個用意
            argument.Pool.Bgm.PreloadAsync(BgmPreLoadCount, PreLoadThreshold).Subscribe();

            // 不要になったもの削除タイマー
            sound.CompositeDisposable.Add(argument.Pool.Se.StartShrinkTimer(TimeSpan.FromSeconds(_seShrinker.Time), _seShrinker.Percent, _seShrinker.MinSize, false));
            // Both timers are held in the Sound manager's CompositeDisposable, so disposing it
            // disposes them too.
            sound.CompositeDisposable.Add(argument.Pool.Bgm.StartShrinkTimer(TimeSpan.FromSeconds(_bgmShrinker.Time), _bgmShrinker.Percent, _bgmShrinker.MinSize, false));
        }
    }
}
