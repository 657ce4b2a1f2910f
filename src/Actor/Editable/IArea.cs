/*
 * Describes an area by its Unity bounds and a base point.
 */
using UnityEngine;

namespace PrimeFramework.Actor.Editable
{
  public interface IArea
  {
    Bounds Bounds { get; }
    Vector3 BasePoint { get; }

  }
}
