/*
 * Sets the save file location for SoundSetting from a file name serialized on this hook.
 */
#region

using PrimeFramework.Hook;
using UnityEngine;
using UnityEngine.Audio;

#endregion

namespace PrimeFramework.Audio.Config.Hook
{
    public class SoundSettingHook : Hooker
    {
        [SerializeField]
        [Header("Audio設定の保存に使用するファイル名(拡張子あり)")]
        private string _soundSettingsFileName = "SoundSettings.txt";

        public override void Hook(object present, object baseManager)
        {
            SoundSetting.SoundSettingData soundSetting = (SoundSetting.SoundSettingData)present;
            // With the default name this gives persistentDataPath/SoundSettings.txt. The present
            // object must be a SoundSettingData, or the cast throws.
            string path = Application.persistentDataPath + @"/" + _soundSettingsFileName;
            soundSetting.FilePath = path;
        }
    }
}
