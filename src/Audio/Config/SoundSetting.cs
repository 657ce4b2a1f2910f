/*
 * Loads sound settings from a JSON file, pushes them into an audio mixer and saves them back. The
 * file path arrives through the object HookPresent exposes, which SoundSettingHook fills. Hooked
 * then loads the file and, one frame later, subscribes mixer updates to the loaded values and
 * forces one notification of each. Save serializes the same SaveData instance that the mixer
 * follows.
 */
#region

using System.IO;
using System.Text;
using PrimeFramework.DI;
using UnityEngine;
using UnityEngine.Audio;
using UniRx;

#endregion

namespace PrimeFramework.Audio.Config
{
    public class SoundSetting : BaseManager
    {
        /// <summary>
        /// Audioの最小デシベルと同じ値
        /// </summary>
        private const int MinDecibel = -80;

        /// <summary>
        /// These must match parameter names exposed on the mixer; SetFloat does nothing for a name
        /// the mixer does not expose.
        /// </summary>
        private const string SeMixerName = "SeVol";
        private const string BgmMixerName = "BgmVol";
        private const string SeMasterMixerName = "SeMasterVol";
        private const string BgmMasterMixerName = "BgmMasterVol";

        private readonly SoundSettingData _soundSettingData = new SoundSettingData();

        /// <summary>
        /// A load replaces this object entirely, so mixer subscriptions must be attached after
        /// loading to follow the live instance.
        /// </summary>
        private SaveData _saveData = new SaveData();

        private void LoadSettingFile()
        {
            string path = _soundSettingData.FilePath;
            // A missing file or a null path leaves the defaults in place: both groups enabled at
            // volume 1, vibration on.
            if (!File.Exists(path))
            {
                return;
            }

            using (TextReader textReader = new StreamReader(path, Encoding.UTF8))
            {
                string jsonStr = textReader.ReadToEnd();
                _saveData = JsonUtility.FromJson<SaveData>(jsonStr);
            }
        }

        [RuntimeInitializeOnLoadMethod]
        private static void Initialize()
        {
            Container.BindToManager<SoundSetting>();
        }

        protected override object HookPresent()
        {
            return _soundSettingData;
        }

        protected override void Hooked()
        {
            base.Hooked();

            // Must run before SetMixerEvent, which subscribes to whichever SaveData is current at
            // that point.
            LoadSettingFile();

            Observable.NextFrame().Subscribe(_ =>
            {
                SetMixerEvent();
            });
        }

        private void SetMixerEvent()
        {
            _saveData.Se.Volume.Subscribe(volume =>
            {
                AudioMixer audioMixer = this.GetManager<Sound>().AudioMixer;
                audioMixer.SetFloat(SeMixerName, SoundLerp(volume));
            }).AddTo(this);

            _saveData.Bgm.Volume.Subscribe(volume =>
            {
                AudioMixer audioMixer = this.GetManager<Sound>().AudioMixer;
                audioMixer.SetFloat(BgmMixerName, SoundLerp(volume));
            }).AddTo(this);

            _saveData.Se.Enable.Subscribe(b =>
            {
                // Enabled maps to 0 dB and disabled to -80 dB on the master parameter, separate
                // from the group volume.
                float master = b ? 1.0f : 0;
                AudioMixer audioMixer = this.GetManager<Sound>().AudioMixer;
                audioMixer.SetFloat(SeMasterMixerName, SoundLerp(master));
            }).AddTo(this);

            _saveData.Bgm.Enable.Subscribe(b =>
            {
                float master = b ? 1.0f : 0;
                AudioMixer audioMixer = this.GetManager<Sound>().AudioMixer;
                audioMixer.SetFloat(BgmMasterMixerName, SoundLerp(master));
            }).AddTo(this);

            // Forces each value through so the mixer and any vibration listeners receive the
            // loaded state even when it matches the defaults.
            _saveData.Se.ForceNotify();
            _saveData.Bgm.ForceNotify();
            _saveData.IsVibrationOn.SetValueAndForceNotify(_saveData.IsVibrationOn.Value);
        }

        public AudioConfig Se => _saveData.Se;
        public AudioConfig Bgm => _saveData.Bgm;

        public bool IsVibrationEnable
        {
            get => _saveData.IsVibrationOn.Value;
            set => _saveData.IsVibrationOn.Value = value;
        }

        public void Save()
        {
            // Overwrites any existing file; a null FilePath throws.
            using (TextWriter textWriter = new StreamWriter(_soundSettingData.FilePath, false, Encoding.UTF8))
            {
                string jsonStr = JsonUtility.ToJson(_saveData);
                textWriter.Write(jsonStr);
            }
        }

        private float SoundLerp(float percent)
        {
            // Linear in decibels, so 0.5 gives -40 dB. Lerp clamps its input, so values above 1
            // give 0 dB.
            return Mathf.Lerp(MinDecibel, 0f, percent);
        }

        public class SoundSettingData
        {
            public string FilePath;
        }
    }
}
