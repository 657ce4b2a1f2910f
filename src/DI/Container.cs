#region

using System;
using System.Collections.Generic;
using PrimeFramework.Utilities.Extends;
using UnityEngine;
using Object = UnityEngine.Object;

#endregion

namespace PrimeFramework.DI
{
    /// <summary>
    /// Holds one instance of each manager.
    /// </summary>
    public static class Container
    {
        private static readonly Dictionary<Type, BaseManager> Managers = new Dictionary<Type, BaseManager>();

        /// <summary>
        /// Makes the one instance of T, from the prefab that Resources hold under T's name when
        /// there is one, and starts it; a bound one is returned as it is.
        /// </summary>
        public static T BindToManager<T>() where T : BaseManager
        {
            if (Managers.TryGetValue(typeof(T), out BaseManager bound) && bound != null)
            {
                return (T)bound;
            }

            var prefab = Resources.Load<GameObject>(typeof(T).Name);
            GameObject gameObject = prefab != null ? Object.Instantiate(prefab) : new GameObject(typeof(T).Name);
            var manager = gameObject.AddDisallowMultipleComponent<T>();
            Managers[typeof(T)] = manager;
            manager.Bind();
            return manager;
        }

        /// <summary>
        /// The instance of T, bound first when it is not yet.
        /// </summary>
        public static T GetManager<T>(this Component component) where T : BaseManager
        {
            return BindToManager<T>();
        }
    }
}
