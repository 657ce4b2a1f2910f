using System.IO;
using PrimeFramework.Actor;
using PrimeFramework.DI;
using PrimeFramework.Example;
using UnityEngine;
using Xunit;

// The engine's state is static, as Unity's is: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PrimeFramework.Tests
{
    /// <summary>
    /// Starts the library once, with the example's assets, and steps frames.
    /// </summary>
    internal static class Engine
    {
        private static bool _started;

        public static void Start()
        {
            if (_started)
            {
                return;
            }

            _started = true;
            Application.persistentDataPath = Directory.CreateTempSubdirectory("PrimeFrameworkTests").FullName;
            GameAssets.Install();
            EngineHost.RunInitializers(typeof(Act).Assembly);
        }

        public static void Steps(int count, float deltaTime = 1f / 60f)
        {
            for (int i = 0; i < count; i++)
            {
                EngineHost.Step(deltaTime);
            }
        }

        /// <summary>
        /// Destroys the manager and starts a new one, as the next run of the game would.
        /// </summary>
        public static T Restart<T>() where T : BaseManager
        {
            Start();
            Object.Destroy(Container.BindToManager<T>().gameObject);
            EngineHost.Step();
            return Container.BindToManager<T>();
        }

        /// <summary>
        /// The only camera: at (0, 0, -10) with orthographic size 5.
        /// </summary>
        public static Camera NewCamera()
        {
            while (Camera.main != null)
            {
                Object.Destroy(Camera.main.gameObject);
                EngineHost.Step();
            }

            var camera = new GameObject("Camera").AddComponent<Camera>();
            camera.transform.position = new Vector3(0, 0, -10);
            return camera;
        }
    }
}
