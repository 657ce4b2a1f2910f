/*
 * Runs the example in a console, doing what the engine would do. It points the persistent data
 * path at a temporary folder, installs the assets, runs the load-time initializers and then steps
 * frames by hand. It lists the actors that Act holds, plays the Title BGM twice and prints the
 * playing sources after each run of frames. It then sets the BGM volume, reads the resulting mixer
 * parameter and saves the settings.
 */
using System;
using System.IO;
using System.Linq;
using PrimeFramework.Actor;
using PrimeFramework.Audio;
using PrimeFramework.Audio.Config;
using PrimeFramework.DI;
using UnityEngine;

namespace PrimeFramework.Example
{
    /// <summary>
    /// An actor as a game writes one.
    /// </summary>
    public class Chair : ActorBase
    {
    }

    /// <summary>
    /// Plays Unity's part: ships the assets, runs the start-up and steps frames.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            Application.persistentDataPath = Path.Combine(Path.GetTempPath(), "PrimeFrameworkExample");
            Directory.CreateDirectory(Application.persistentDataPath);
            GameAssets.Install();
            // This follows Install because binding a manager loads its prefab at that moment. A
            // manager bound before its prefab exists is kept without hooks.
            EngineHost.RunInitializers(typeof(Act).Assembly);

            new GameObject("Chair").AddComponent<Chair>();
            // If an initializer has already bound Act, that instance is returned unchanged.
            var act = Container.BindToManager<Act>();
            foreach (ActorBase actor in act.Actors)
            {
                Console.WriteLine($"Act holds {actor.CommonInformation.Name} in {actor.CommonInformation.Category}");
            }

            BgmPlayer bgm = Container.BindToManager<Sound>().Bgm;
            bgm.Play(BgmKey.Title);
            Steps(10);
            PrintSources("Title playing");
            bgm.Play(BgmKey.Title);
            Steps(10);
            PrintSources("Title fading out");
            Steps(30);
            PrintSources("Title started again");

            var setting = Container.BindToManager<SoundSetting>();
            Console.WriteLine($"Loaded BGM volume {setting.Bgm.Volume.Value}");
            setting.Bgm.Volume.Value = 0.5f;
            EngineHost.Step();
            GameAssets.Mixer.GetFloat("BgmVol", out float bgmVol);
            Console.WriteLine($"BGM volume 0.5 gives BgmVol {bgmVol} dB");
            setting.Save();
            Console.WriteLine($"Settings saved under {Application.persistentDataPath}");
        }

        /// <summary>
        /// Each EngineHost.Step counts as one frame.
        /// </summary>
        private static void Steps(int count)
        {
            for (int i = 0; i < count; i++)
            {
                EngineHost.Step();
            }
        }

        private static void PrintSources(string title)
        {
            // Pooled sources are instantiated under the Sound manager's transform, so
            // GetComponentsInChildren finds them. When none is playing, only the title and colon
            // are printed. F2 prints 0.8 as 0.80.
            var playing = Container.BindToManager<Sound>().GetComponentsInChildren<AudioSource>().Where(source => source.isPlaying);
            Console.WriteLine($"{title}: " + string.Join(", ", playing.Select(source => $"{source.clip.name} at volume {source.volume:F2}")));
        }
    }
}
