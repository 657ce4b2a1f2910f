/*
 * Keeps a Vector3 as three float properties; SetVector3 copies the components in and GetVector3
 * builds a fresh Vector3.
 */
using System;
using UnityEngine;

namespace PrimeFramework.Utilities
{
  [Serializable]
  public class SimpleVector3
  {
    /// <summary>
    /// The parameterless constructor leaves X, Y and Z at zero.
    /// </summary>
    public SimpleVector3()
    {

    }

    public SimpleVector3(Vector3 position)
    {
      SetVector3(position);
    }

    public float X { get; set; }
    public float Y { get; set; }
    public float Z { get; set; }

    public void SetVector3(Vector3 position)
    {
      X = position.x;
      Y = position.y;
      Z = position.z;
    }

    public Vector3 GetVector3()
    {
      return new Vector3(X, Y, Z);
    }
  }


}
