/*
 * Grows or shrinks a GameObject by a fixed fraction on each drag step, by horizontal direction,
 * and clamps it to a uniform minimum or maximum.
 */
using UnityEngine;
using UnityEngine.EventSystems;

namespace PrimeFramework.Utilities
{
  public class ScaleEventSystem
  {
    public float Power = 0.04F;

    public float MinSize = 0.3F;

    public float MaxSize = 3F;

    private Vector3 _offset;
    private float _previousX;
    private Vector3 _screenPoint;
    private Vector3 _beginRotateVector3;

    public void BeginOnDrag(PointerEventData eventData, GameObject targetGameObject)
    {
      _previousX = eventData.position.x;
    }

    public void Draging(PointerEventData eventData, GameObject targetGameObject)
    {
      float curx = eventData.position.x;
      float dir = 1.0F;
      if (_previousX - curx > 0)
      {
        dir = -1;
      }

      // Example: a scale of 1 with Power 0.04 gives 1.04 moving right and 0.96 moving left.
      Vector3 scale = targetGameObject.transform.localScale * (1 + dir * Power);

      // If any axis leaves the range, all three axes are set to the same bound, which drops any
      // non-uniform scale.
      if (scale.x < MinSize || scale.y < MinSize || scale.z < MinSize)
      {
        scale = new Vector3(MinSize, MinSize, MinSize);
      }
      else if (scale.x > MaxSize || scale.y > MaxSize || scale.z > MaxSize)
      {
        scale = new Vector3(MaxSize, MaxSize, MaxSize);
      }

      targetGameObject.transform.localScale = scale;

      _previousX = curx;
    }
  }
}
