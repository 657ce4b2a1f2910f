/*
 * Navigation argument hook that can replace the argument and expose it.
 */
namespace PrimeFramework.Procedure.Scene
{
	public interface INavigationArgumentHook : INavigationArgumentScene
	{
		/// <summary>
		///     遷移引数を返す
		/// </summary>
		object ReplaceArgument(object obj);

		object Argument { get; }
	}
}
