/*
 * Keyed binary serialization: writes through a BinaryWriter on save and reads through a
 * BinaryReader on load.
 */
using System.IO;

namespace PrimeFramework.Semantic
{
  public interface ISerializer
  {
    string SerializeKey { get; }

    void OnSaveSerialize(BinaryWriter binaryWriter);

    void OnLoadSerialize(BinaryReader binaryReader, byte[] byteLength);

  }
}
