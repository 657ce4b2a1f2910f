/*
 * Path helpers: detect Unity scene paths by a .unity substring, and strip the directory and
 * extension.
 */
using System.IO;

namespace PrimeFramework.Utilities.Scene
{
  public static class SceneUtility
  {
    public static bool IsScenePath(string str)
    {
      return str.Contains(".unity");
    }

    public static string FileName(string path)
    {
      return Path.GetFileNameWithoutExtension(path);
    }

  }
}
