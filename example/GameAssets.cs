/*
 * Builds in memory the assets a game would ship: one mixer, a clip table with two BGM and two SE
 * entries, and prefabs registered with EngineHost under Resources paths. Install has to run before
 * the Sound and SoundSetting managers are bound, because Container loads a manager's prefab by its
 * type name at bind time, and the hooks added here then fill that manager. EngineHost.SetField
 * sets private fields by name, as the Inspector would.
 */
using System.Collections.Generic;
using PrimeFramework.Audio;
using PrimeFramework.Audio.Config.Hook;
using PrimeFramework.Audio.Hook;
using UnityEngine;
using UnityEngine.Audio;

namespace PrimeFramework.Example
{
    /// <summary>
    /// The names match the IdentifierKey of the two BGM entries installed below.
    /// </summary>
    public enum BgmKey
    {
        Title,
        Battle
    }

    /// <summary>
    /// The assets a game ships in Resources: the Sound and SoundSetting prefabs with their hooks.
    /// </summary>
    public static class GameAssets
    {
        /// <summary>
        /// This is public and static so that Program reads the same instance that the
        /// AudioMixerHook is given.
        /// </summary>
        public static readonly AudioMixer Mixer = new AudioMixer { name = "Mixer" };

        public static void Install()
        {
            var seGroup = new AudioMixerGroup { name = "Se" };
            var bgmGroup = new AudioMixerGroup { name = "Bgm" };
            var clips = ScriptableObject.CreateInstance<ClipScriptableObject>();
            EngineHost.SetField(clips, "_bgmList", new List<AudioInfo> { Entry("Title", 0.8f, bgmGroup), Entry("Battle", 1f, bgmGroup) });
            EngineHost.SetField(clips, "_seList", new List<AudioInfo> { Entry("Click", 1f, seGroup), Entry("Jump", 1f, seGroup) });

            GameObject sound = Prefab("Sound");
            EngineHost.SetField(sound.AddComponent<AudioMixerHook>(), "_audioMixer", Mixer);
            var clipHook = sound.AddComponent<DefaultClipHook>();
            EngineHost.SetField(clipHook, "_clipScriptableObject", clips);
            // The source prefabs are registered under Audio/ as resources of their own. The hook
            // receives their AudioSource component.
            EngineHost.SetField(clipHook, "_seAudioSourcePrefab", Prefab("Audio/SeSource").AddComponent<AudioSource>());
            EngineHost.SetField(clipHook, "_bgmAudioSourcePrefab", Prefab("Audio/BgmSource").AddComponent<AudioSource>());
            var shrinkHook = sound.AddComponent<ShrinkTimerHook>();
            // Every 10 seconds of game time, half of the pooled sources are removed and at least
            // one is kept. With 4 pooled sources, 2 go.
            EngineHost.SetField(shrinkHook, "_seShrinker", new Shrinker { Time = 10f, Percent = 0.5f, MinSize = 1 });
            EngineHost.SetField(shrinkHook, "_bgmShrinker", new Shrinker { Time = 10f, Percent = 0.5f, MinSize = 1 });

            Prefab("SoundSetting").AddComponent<SoundSettingHook>();
        }

        private static GameObject Prefab(string path)
        {
            // The object is named after the last path segment, so "Audio/SeSource" gives
            // "SeSource". With no slash, LastIndexOf gives -1 and the whole path is kept.
            var prefab = new GameObject(path.Substring(path.LastIndexOf('/') + 1));
            EngineHost.AddResource(path, prefab);
            return prefab;
        }

        private static AudioInfo Entry(string key, float volume, AudioMixerGroup group)
        {
            return new AudioInfo
            {
                IdentifierKey = key,
                DisplayName = key,
                AudioClip = new AudioClip { name = key },
                AudioMixerGroup = group,
                Volume = volume
            };
        }
    }
}
