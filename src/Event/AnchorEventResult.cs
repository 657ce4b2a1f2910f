using System;

namespace PrimeFramework.Event
{
    /// <summary>
    /// An AnchorEvent whose Publish returns what the factory makes of the argument.
    /// </summary>
    public class AnchorEventResult<TKey, TArg, TResult> : AnchorEvent<TKey, TArg>
    {
        private readonly Func<TArg, TResult> _resultFactory;

        public AnchorEventResult(TKey key, Func<TArg, TResult> resultFactory) : base(key)
        {
            _resultFactory = resultFactory;
        }

        public new TResult Publish(TArg argument, bool isKeep)
        {
            base.Publish(argument, isKeep);
            return _resultFactory(argument);
        }
    }
}
