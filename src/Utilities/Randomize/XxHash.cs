/*
 * Mixes an int and a seed into a 32-bit hash using only multiply, rotate and xor steps.
 */
namespace PrimeFramework.Utilities.Randomize
{
	public static class XxHash
	{
		/// <summary>
		/// xxHashを取得する
		/// </summary>
		public static int GetHash(int data, int seed)
		{
			uint hash = (uint)(seed + 374761393 + 4);
			hash += (uint)data * 3266489917U;
			// Rotates the 32-bit value left by 17 bits, then multiplies.
			hash = (hash << 17 | hash >> 15) * 668265263U;
			hash ^= hash >> 15;
			hash *= 2246822519U;
			hash ^= hash >> 13;
			hash *= 3266489917U;
			hash ^= hash >> 16;
			return (int)hash;
		}
	}
}
