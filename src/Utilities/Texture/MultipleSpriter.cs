/*
 * Loads all sprites under a Resources path and picks one by name, by index or at random.
 */
using System;
using UnityEngine;

namespace PrimeFramework.Utilities.Texture
{
	public class MultipleSpriter
	{
		/// <summary>
		///     ResourcesフォルダにResourcesフォルダから相対でスプライトを取得
		/// </summary>
		public Sprite[] GetSprite(string resourceFileName)
		{
			return Resources.LoadAll<Sprite>(resourceFileName);
		}

		/// <summary>
		/// Returns the first sprite whose name equals spriteName exactly; string.Equals is
		/// case-sensitive here.
		/// </summary>
		public Sprite EqualSprite(Sprite[] sprites, string spriteName)
		{
			//null許容
			return Array.Find(sprites, sprite => sprite.name.Equals(spriteName));
		}

		/// <summary>
		///     識別子指定したスプライトを取得
		/// </summary>
		public Sprite AtIndex(Sprite[] sprites, int index)
		{
			return sprites[index];
		}

		/// <summary>
		///     ランダムスプライトを取得
		/// </summary>
		public Sprite RandomSprite(Sprite[] sprites)
		{
			if (sprites == null || sprites.Length == 0)
				return null;

			// The int overload of Range excludes its maximum, so i runs from 0 to Length - 1.
			var i = UnityEngine.Random.Range(0, sprites.Length);
			return sprites[i];
		}
	}
}
