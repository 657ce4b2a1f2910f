/*
 * Builds the PlayerArgument that the audio players use: a runtime copy of the clip asset plus a
 * source pool parented under the Sound manager's transform, using the SE and BGM prefabs.
 */
#region

using PrimeFramework.Hook;
using UnityEngine;

#endregion

namespace PrimeFramework.Audio.Hook
{
    public class DefaultClipHook : Hooker
    {
        [SerializeField]
        private ClipScriptableObject _clipScriptableObject;

        [SerializeField]
        private AudioSource _seAudioSourcePrefab;

        [SerializeField]
        private AudioSource _bgmAudioSourcePrefab;

        public override void Hook(object present, object baseManager)
        {
            if (_clipScriptableObject == null)
            {
                Debug.LogError("clipのassetがセットされていません。サウンドタブ->Assetを作成を実行してください");
            }

            Sound.AudioData audioData = (Sound.AudioData)present;
            Sound sound = (Sound)baseManager;

            // Instantiating the ScriptableObject makes a copy, so changes made at runtime do not
            // reach the asset.
            ClipScriptableObject instance = Object.Instantiate(_clipScriptableObject);
            SourcePool pool = new SourcePool(sound.AudioSourceParentTransform, _seAudioSourcePrefab, _bgmAudioSourcePrefab);

            audioData.PlayerArgument = new PlayerArgument(instance, pool);
        }
    }
}
