#region

using UnityEngine;

#endregion

namespace PrimeFramework.Hook
{
    /// <summary>
    /// A component on a manager's prefab that fills the manager's present with its Inspector values.
    /// </summary>
    public abstract class Hooker : MonoBehaviour
    {
        public abstract void Hook(object present, object baseManager);
    }
}
