/*
 * A record that saves and loads itself through asynchronous Unit streams; T must be a reference
 * type.
 */
using System;
using UniRx;

namespace PrimeFramework.Semantic
{
    public interface IActiveRecord<T> where T : class
    {
        /// <summary>
        /// 保存する非同期処理ストリームを返す
        /// </summary>
        IObservable<Unit> SaveAsObservable();
        
        /// <summary>
        /// ロードする非同期処理ストリームを返す
        /// </summary>
        IObservable<Unit> LoadAsObservable();
    }
}
