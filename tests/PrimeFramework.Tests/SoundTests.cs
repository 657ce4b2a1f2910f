/*
 * Exercises the sound manager's BGM player, its source pools and the saved sound settings, using
 * the example's clips and mixer. The tests of the manager restart it so pools and settings start
 * fresh. They then advance frames to let fades, pool timers and mixer updates run. Playing
 * collects the sources under the manager that are playing, and Mixer reads an exposed mixer
 * parameter.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using PrimeFramework.Audio;
using PrimeFramework.Audio.Config;
using PrimeFramework.Example;
using UnityEngine;
using Xunit;

namespace PrimeFramework.Tests
{
    public class SoundTests
    {
        private static AudioSource[] Playing(Sound sound)
        {
            return sound.GetComponentsInChildren<AudioSource>().Where(source => source.isPlaying).ToArray();
        }

        private static float Mixer(string name)
        {
            GameAssets.Mixer.GetFloat(name, out float value);
            return value;
        }

        [Fact]
        public void PlayingTheSameKeyAgainFadesTheOldSourceOutBeforeANewOneStarts()
        {
            var sound = Engine.Restart<Sound>();
            sound.Bgm.Play(BgmKey.Title);
            AudioSource first = Playing(sound).Single();
            // The new source plays the Title clip at 0.8 through the "Bgm" group and is parented
            // under the manager.
            Assert.Equal(("Title", 0.8f, "Bgm"), (first.clip.name, first.volume, first.outputAudioMixerGroup.name));
            Assert.Same(sound.transform, first.transform.parent);

            // The string "Title" names the same entry as BgmKey.Title.
            sound.Bgm.Play("Title");
            Engine.Steps(5);
            Assert.Same(first, Playing(sound).Single());
            // While the old source is still playing, the same key first fades it out: after five
            // frames its volume is between 0.6 and 0.7.
            Assert.InRange(first.volume, 0.6f, 0.7f);

            Engine.Steps(30);
            AudioSource second = Playing(sound).Single();
            Assert.NotSame(first, second);
            Assert.Equal(0.8f, second.volume);
            // Once the fade ends, a fresh source plays at full volume and the old one's GameObject
            // is deactivated.
            Assert.False(first.gameObject.activeSelf);

            // Once the source has finished, playing the key again starts it with no fade.
            second.Stop();
            sound.Bgm.Play("Title");
            Assert.Equal(0.8f, Playing(sound).Single().volume);
        }

        [Fact]
        public void FadeOutStopAndUnknownKeys()
        {
            var sound = Engine.Restart<Sound>();
            sound.Bgm.Play("Title");
            sound.Bgm.Play("Battle");
            Assert.Equal(2, Playing(sound).Length);

            sound.Bgm.FadeOut("Battle");
            Engine.Steps(40);
            // FadeOut affects only the named key.
            Assert.Equal("Title", Playing(sound).Single().clip.name);

            sound.Bgm.Stop();
            Assert.Empty(Playing(sound));

            var error = new StringWriter();
            TextWriter console = Console.Error;
            Console.SetError(error);
            sound.Bgm.Play("Missing");
            Console.SetError(console);
            // An unknown key is reported by name on the error stream, and nothing plays.
            Assert.Contains("Missing", error.ToString());
            Assert.Empty(Playing(sound));
        }

        [Fact]
        public void PoolsArePreloadedThenShrinkOnTheirTimers()
        {
            var sound = Engine.Restart<Sound>();
            EngineHost.Step();
            // Half of the two SE entries, and two BGM sources.
            Assert.Equal(3, sound.transform.childCount);

            // Ten frames of one second each let the pool timers run.
            Engine.Steps(10, 1f);
            // BGM halves to one; SE keeps its MinSize of one.
            Assert.Equal(2, sound.transform.childCount);
        }

        [Fact]
        public void NoMoreThanDuplicateSizeSourcesPlayAnEntry()
        {
            var clips = ScriptableObject.CreateInstance<ClipScriptableObject>();
            // The private list gets one entry that allows no duplicates, so no source may play it.
            EngineHost.SetField(clips, "_bgmList", new List<AudioInfo> { new AudioInfo { IdentifierKey = "Loop", DuplicateSize = 0 } });
            Transform parent = new GameObject("parent").transform;
            var prefab = new GameObject("source").AddComponent<AudioSource>();
            var player = new BgmPlayer(new PlayerArgument(clips, new SourcePool(parent, prefab, prefab)));

            // Play throws and creates no source under the parent.
            Assert.Throws<Exception>(() => player.Play("Loop"));
            Assert.Equal(0, parent.childCount);
        }

        [Fact]
        public void SettingsDriveTheMixerFromTheNextFrameAndLoadAtTheNextStart()
        {
            var setting = Engine.Restart<SoundSetting>();
            EngineHost.Step();
            // After the first frame of a fresh start, all four mixer parameters read 0.
            Assert.Equal((0f, 0f, 0f, 0f), (Mixer("SeVol"), Mixer("BgmVol"), Mixer("SeMasterVol"), Mixer("BgmMasterVol")));

            setting.Se.Volume.Value = 0.5f;
            setting.Bgm.Enable.Value = false;
            setting.IsVibrationEnable = false;
            // Changes reach the mixer at once: volume 0.5 reads as -40 on SeVol, and disabling BGM
            // reads as -80 on BgmMasterVol.
            Assert.Equal((-40f, -80f), (Mixer("SeVol"), Mixer("BgmMasterVol")));
            setting.Save();
            Assert.True(File.Exists(Path.Combine(Application.persistentDataPath, "SoundSettings.txt")));

            GameAssets.Mixer.SetFloat("SeVol", 7f);
            var restarted = Engine.Restart<SoundSetting>();
            Assert.False(restarted.IsVibrationEnable);
            // Right after the restart, the saved vibration flag is loaded but the mixer still
            // holds 7. The next frame applies the saved values.
            Assert.Equal(7f, Mixer("SeVol"));
            EngineHost.Step();
            Assert.Equal((-40f, -80f, 0f), (Mixer("SeVol"), Mixer("BgmMasterVol"), Mixer("BgmVol")));
        }
    }
}
