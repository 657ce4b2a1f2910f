using System;
using UniRx;
using PrimeFramework.URP.Screen;
using UnityEngine;
using PrimeFramework.URP.Ui;

namespace PrimeFramework.URP.Window
{
	/// <summary>
	/// How a window takes part in the stack.
	/// </summary>
	public enum WindowType
	{
        /// <summary>
        /// モーダル（同じモーダルをStackで積めない）
        /// </summary>
		Modal,

        /// <summary>
        /// フェーズを選択
        /// </summary>
        Modeless,

        /// <summary>
        /// 自由に Push/Pop 出来る
        /// 排他処理は呼んだ側の責任
        /// </summary>
        Free
    }

	/// <summary>
	/// A window that opens screens from prefab paths.
	/// </summary>
	public interface IWindow
	{
        StackHandle Handle { get; }

        WindowType Type { get; }

        /// <summary>
        /// フェーズを表示する
        /// </summary>
        public IObservable<ScreenPresenterBase> OpenScreenAsObservable(string prefabPath);

        /// <summary>
        /// ウィンドウを隠す
        /// </summary>
        public IObservable<Unit> CloseAsObservable();

        /// <summary>
        /// Disable フォーカスに関係なく呼ぶことが出来る
        /// </summary>
        public IObservable<Unit> ForceCloseAsObservable();
    }
}
