#region

using PrimeFramework.Hook;
using UniRx;
using UnityEngine;

#endregion

namespace PrimeFramework.DI
{
    /// <summary>
    /// Base of the managers that Container starts: bindings first, then the hooks on the same
    /// GameObject in order, then Hooked.
    /// </summary>
    public abstract class BaseManager : MonoBehaviour
    {
        /// <summary>
        /// Ends with the manager, when its GameObject is destroyed.
        /// </summary>
        public CompositeDisposable CompositeDisposable { get; } = new CompositeDisposable();

        internal void Bind()
        {
            InstallBindings(new ModuleInject());
            foreach (Hooker hooker in GetComponents<Hooker>())
            {
                hooker.Hook(HookPresent(), this);
            }

            Hooked();
        }

        protected virtual void InstallBindings(ModuleInject inject)
        {
        }

        /// <summary>
        /// What each hook is handed to fill.
        /// </summary>
        protected virtual object HookPresent()
        {
            return null;
        }

        protected virtual void Hooked()
        {
        }

        protected virtual void OnDestroy()
        {
            CompositeDisposable.Dispose();
        }
    }
}
