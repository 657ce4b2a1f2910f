namespace PrimeFramework.Procedure.Scene
{
  /// <summary>
  /// Keys of the scene being left and the scene being entered.
  /// </summary>
  public interface INavigationArgumentScene
  {
    /// <summary>
    /// 遷移前のシーンが無名シーンなのかどうか
    /// </summary>
    bool IsBeforeSceneAnonymous { get; }
    
    /// <summary>
    /// 遷移前のシーンキー
    /// </summary>
    string BeforeScene { get; }
    
    /// <summary>
    /// 遷移後のシーンキー
    /// </summary>
    string AfterScene { get; }
  }
}
