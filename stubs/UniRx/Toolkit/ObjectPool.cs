// A replacement for UniRx: the component pool that SourcePool builds on, running on the engine's frames.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace UniRx.Toolkit
{
    /// <summary>
    /// Keeps returned instances inactive for the next Rent.
    /// </summary>
    public abstract class ObjectPool<T> where T : Component
    {
        private readonly Queue<T> _pooled = new Queue<T>();

        protected abstract T CreateInstance();

        protected virtual void OnBeforeRent(T instance) => instance.gameObject.SetActive(true);

        protected virtual void OnBeforeReturn(T instance) => instance.gameObject.SetActive(false);

        protected virtual void OnClear(T instance) => UnityEngine.Object.Destroy(instance.gameObject);

        public T Rent()
        {
            T instance = _pooled.Count > 0 ? _pooled.Dequeue() : CreateInstance();
            OnBeforeRent(instance);
            return instance;
        }

        public void Return(T instance)
        {
            OnBeforeReturn(instance);
            _pooled.Enqueue(instance);
        }

        /// <summary>
        /// Destroys that share of the pooled instances, keeping at least minSize.
        /// </summary>
        public void Shrink(float instanceCountRatio, int minSize, bool callOnBeforeRent)
        {
            int clearCount = Math.Min((int)(_pooled.Count * instanceCountRatio), _pooled.Count - minSize);
            for (int i = 0; i < clearCount; i++)
            {
                T instance = _pooled.Dequeue();
                if (callOnBeforeRent)
                {
                    OnBeforeRent(instance);
                }

                OnClear(instance);
            }
        }

        /// <summary>
        /// Shrinks each time the interval of game time has passed, until disposed.
        /// </summary>
        public IDisposable StartShrinkTimer(TimeSpan interval, float instanceCountRatio, int minSize, bool callOnBeforeRent)
        {
            float elapsed = 0;
            return Observable.EveryUpdate().Subscribe(_ =>
            {
                elapsed += Time.deltaTime;
                if (elapsed >= interval.TotalSeconds)
                {
                    elapsed = 0;
                    Shrink(instanceCountRatio, minSize, callOnBeforeRent);
                }
            });
        }

        /// <summary>
        /// Fills the pool up to preloadCount, creating at most threshold instances a frame, then completes.
        /// </summary>
        public IObservable<Unit> PreloadAsync(int preloadCount, int threshold)
        {
            return Observable.Create<Unit>(observer => Observable.EveryUpdate().Subscribe(_ =>
            {
                for (int i = 0; i < threshold && _pooled.Count < preloadCount; i++)
                {
                    Return(CreateInstance());
                }

                if (_pooled.Count >= preloadCount)
                {
                    observer.OnNext(Unit.Default);
                    observer.OnCompleted();
                }
            }));
        }
    }
}
