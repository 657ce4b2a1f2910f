using System;
using UniRx;

namespace PrimeFramework.Event
{
    /// <summary>
    /// An event under a fixed key; each publish hands its subscribers an anchor with the key and
    /// the argument.
    /// </summary>
    public class AnchorEvent<TKey, TArg>
    {
        private readonly Subject<IValueEventAnchor<TKey, TArg>> _subject = new Subject<IValueEventAnchor<TKey, TArg>>();
        private IValueEventAnchor<TKey, TArg> _kept;

        public AnchorEvent(TKey key)
        {
            Key = key;
        }

        public TKey Key { get; }

        /// <summary>
        /// A kept anchor is given to each new subscriber first.
        /// </summary>
        public IObservable<IValueEventAnchor<TKey, TArg>> ReceiveAsObservable => Observable.Create<IValueEventAnchor<TKey, TArg>>(observer =>
        {
            if (_kept != null)
            {
                observer.OnNext(_kept);
            }

            return _subject.Subscribe(observer);
        });

        /// <summary>
        /// isKeep keeps the anchor for later subscribers.
        /// </summary>
        public void Publish(TArg argument, bool isKeep)
        {
            var anchor = new Anchor(Key, argument);
            if (isKeep)
            {
                _kept = anchor;
            }

            _subject.OnNext(anchor);
        }

        private sealed class Anchor : IValueEventAnchor<TKey, TArg>
        {
            public Anchor(TKey key, TArg argument)
            {
                Key = key;
                Argument = argument;
            }

            public TKey Key { get; }

            public TArg Argument { get; set; }
        }
    }
}
