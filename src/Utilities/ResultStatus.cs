/*
 * A mutable status holder tied to an owner. The status starts at None, the first enum member and
 * therefore the default, until SetStatus changes it.
 */
namespace PrimeFramework.Utilities
{
    public class ResultStatus : IResultStatus
    {
        private Status _status;
        public ResultStatus(object owner)
        {
            Owner = owner;
        }

        /// <summary>
        /// 処理結果のステータスを返します。
        /// </summary>
        public Status GetStatus()
        {
            return _status;
        }

        /// <summary>
        /// Owner is set once in the constructor; its setter is private.
        /// </summary>
        public object Owner { get; private set; }

        public void SetStatus(Status status)
        {
            _status = status;
        }

        public enum Status
        {
            None,
            Processing,
            Ok,
            Failed,
        }
    }
}
