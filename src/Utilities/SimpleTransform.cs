/*
 * Serializable holder of position, local scale and Euler angles, each kept as a SimpleVector3 and
 * defaulting to zero, one and zero.
 */
using System;
using UnityEngine;

namespace PrimeFramework.Utilities
{
  [Serializable]
  public class SimpleTransform
  {
    [SerializeField]
    private SimpleVector3 _position = new SimpleVector3(Vector3.zero);

    [SerializeField]
    private SimpleVector3 _localScale = new SimpleVector3(Vector3.one);

    [SerializeField]
    private SimpleVector3 _eulerAngles = new SimpleVector3(Vector3.zero);

    public Vector3 Position
    {
      set => _position.SetVector3(value);
      get => _position.GetVector3();
    }

    /// <summary>
    /// Every getter returns a newly built Vector3, so changing a returned vector does not update
    /// the stored value.
    /// </summary>
    public Vector3 LocalSccale
    {
      set => _localScale.SetVector3(value);
      get => _localScale.GetVector3();
    }

    public Vector3 EulerAngles
    {
      set => _eulerAngles.SetVector3(value);
      get => _eulerAngles.GetVector3();
    }

  }
}
