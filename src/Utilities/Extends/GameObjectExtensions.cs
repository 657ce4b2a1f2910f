/*
 * Provides GameObject helpers for creating children and components, checking whether an object is
 * destroyed or inactive, stripping the clone suffix, loading prefabs from Resources and looking up
 * components. AddDisallowMultipleComponent is the get-or-add step that ResourceLoad and the camera
 * and rigidbody helpers use to avoid duplicate components.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

// ReSharper disable once CheckNamespace
namespace PrimeFramework.Utilities.Extends
{
    public static class GameObjectExtensions
    {
        public static GameObject CreateChild(this GameObject self, string name = "createChild",
            Vector3 localPosition = default, Quaternion? localRotation = null)
        {
            // The child is parented first, so the position and rotation given are local to self.
            // Without a rotation the child takes identity.
            var child = new GameObject(name)
            {
                transform =
                {
                    parent = self.transform,
                    localPosition = localPosition,
                    localRotation = localRotation ?? Quaternion.identity,
                    localScale = Vector3.one
                }
            };
            return child;
        }

        public static bool IsNullOrInactive(this GameObject self)
        {
            // Unity's overloaded == treats destroyed objects as null, so a destroyed object also
            // counts here.
            return self == null || !self.activeInHierarchy || !self.activeSelf;
        }

        public static bool IsDestroyed(this GameObject self)
        {
            // Compares with Unity's overloaded ==, which is true for a destroyed object as well as
            // a null reference.
            return self == null;
        }

        public static T AddDisallowMultipleComponent<T>(this GameObject self) where T : Component
        {
            var component = self.GetComponent<T>();
            // Returns an existing component when there is one and only adds otherwise, so calling
            // twice yields the same instance.
            return component != null ? component : self.AddComponent<T>();
        }

        public static T CreateComponent<T>(this GameObject self, string name = "CreateComponent",
            Transform parent = null) where T : Component
        {
            var go = new GameObject(name);
            var component = go.AddComponent<T>();

            // Without a parent the new object stays at the scene root; with one, setting
            // transform.parent keeps its world position.
            if (parent == null)
                return component;
            
            go.transform.parent = parent;
            return component;
        }

        public static string RemoveCloneName(this GameObject self)
        {
            // Removes every '(Clone)', so 'Enemy(Clone)(Clone)' becomes 'Enemy'; the object is
            // renamed as well as the name returned.
            var name = self.name.Replace("(Clone)", string.Empty);
            self.name = name;
            return name;
        }

        public static T ResourceLoad<T>(this GameObject self, string prefabPath) where T : MonoBehaviour
        {
            var prefab = Resources.Load(prefabPath);
            if (prefab == null)
            {
                // A missing Resources path throws instead of returning null.
                throw new ArgumentNullException($"{prefabPath}に該当するプレファブがありませんでした");
            }

            var gameObject = Object.Instantiate(prefab) as GameObject;
            return gameObject.AddDisallowMultipleComponent<T>();
        }

        /// <summary>
        /// 指定したコンポーネントがアタッチされているか
        /// 型引数で指定したコンポーネントがアタッチされていればTrueと、そのコンポーネントを返却
        /// </summary>
        public static Tuple<bool, T> HasComponent<T>(this GameObject self) where T : Component
        {
            var component = self.GetComponent<T>();
            return new Tuple<bool, T>(component != null, component);
        }
    }
}
