using System;
using PrimeFramework.URP.Ui;
using UniRx;

namespace PrimeFramework.URP.Screen
{
	/// <summary>
	/// How a screen takes part in the stack.
	/// </summary>
	public enum ScreenType
	{
        /// <summary>
        /// Stack/Peek 可能 Unique/Multi 選択可能
        /// </summary>
		Stack,

        /// <summary>
        /// 自由に Push/Pop 出来る
        /// 排他処理は呼んだ側の責任
        /// </summary>
        Free
	}

	/// <summary>
	/// A screen with a stack handle and a type.
	/// </summary>
	public interface IScreen
	{
        StackHandle Handle { get; }

        ScreenType Type { get; }

        /// <summary>
        /// スクリーンとしての役目を終えた（Peek で無くなると解釈する）タイミングで通知が来る
        /// </summary>
        public IObservable<Unit> CloseAsObservable();

        /// <summary>
        /// Disable フォーカスに関係なく呼ぶことが出来る
        /// </summary>
        public IObservable<Unit> ForceCloseAsObservable();
    }
}
