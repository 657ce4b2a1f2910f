using UnityEngine;

namespace PrimeFramework.Utilities.Extends
{
    public static class TransformExtends
    {
        /// <summary>
        /// Sets the world Y position and keeps X and Z.
        /// </summary>
        public static void SetPositionY(this Transform self, float y)
        {
            Vector3 position = self.position;
            self.position = new Vector3(position.x, y, position.z);
        }
    }
}
