/*
 * Loads a named scene additively unless it is already loaded; true means a load was requested.
 */
using UnityEngine.SceneManagement;

namespace PrimeFramework.Utilities
{
    public static class SceneUtility
    {
        /// <summary>
        /// 指定したシーンが未ロードならば、追加ロードする
        /// </summary>
        public static bool SingularLoadScene(string name)
        {
            if (SceneManager.GetSceneByName(name).isLoaded == false)
            {
                // Unity finishes this load on a later frame, not inside this call.
                SceneManager.LoadScene(name, LoadSceneMode.Additive);
                return true;
            }
            return false;
        }
    }
}
