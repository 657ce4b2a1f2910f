/*
 * Three text fields, each with a matching show flag; the strings default to null and the flags to
 * false.
 */
namespace PrimeFramework.Utilities.WaitScreen
{
    /// <summary>
    ///  WaitScreenないのContinuousLoadingに渡すオプションクラス
    /// </summary>
    public class WaitScreenOption
    {
        public string Title;
        public string SubTitle;
        public string Description;

        public bool ShowTitle;
        public bool ShowSubTitle;
        public bool ShowDescription;
    }
}
