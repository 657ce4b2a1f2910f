/*
 * Detects a back-and-forth stroke gesture on a dragged object. BeginOnDrag allows tracking only
 * when InputController.TouchCount() returns 1, and records the object's world position and pointer
 * offset. Draging projects the pointer into world space. Each time the drag from the start
 * position reaches StrokeLength in a left or right direction other than the last counted one, it
 * counts that direction. Once both counts reach MaxStrokeCount, the pointer data is published on
 * StrokeEvent. EndDrag runs one last Draging step, then clears the counts and flags.
 */
using System;
using PrimeFramework.Event;
using UnityEngine;
using UnityEngine.EventSystems;

namespace PrimeFramework.Utilities
{
  public class StrokeEventSystem
  {
    public float StrokeLength = 20f;
    public int MaxStrokeCount = 3;
    public bool CompleteAndRestart = true;

    private Vector3 _screenPoint;
    private Vector3 _beginPosition;
    private Vector3 _offset;

    private float _lastTimeClick;

    private int _strokeLeftCount;
    private int _strokeRightCount;

    private Direction _beginDirection;

    private readonly SubjectProperty<PointerEventData> _strokeSubjectProperty = new();
    public IReadOnlySubjectProperty<PointerEventData> StrokeEvent => _strokeSubjectProperty;

    public bool CanDrag { get; private set; }
    /// <summary>
    /// When CompleteAndRestart is false, _isStroked blocks further counting after a completed
    /// stroke until EndDrag.
    /// </summary>
    private bool _isStroked;

    public void BeginOnDrag(PointerEventData eventData, GameObject targetGameObject)
    {
      CanDrag = InputController.TouchCount() == 1;
      _beginDirection = Direction.None;

      if (CanDrag == false)
        return;

      // The object's screen-space depth is kept so that later pointer positions project onto the
      // same plane.
      _screenPoint = Camera.main.WorldToScreenPoint(targetGameObject.transform.position);
      var curScreenPointX = Input.mousePosition.x;
      var curScreenPointY = Input.mousePosition.y;
      _offset = targetGameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(curScreenPointX, curScreenPointY, _screenPoint.z));
      _beginPosition = targetGameObject.transform.position;
    }

    public void Draging(PointerEventData eventData, GameObject targetGameObject)
    {
      if (_isStroked)
      {
        return;
      }

      if (!CanDrag)
        return;

      var curX = eventData.position.x;
      var curY = eventData.position.y;

      var curPosition = new Vector3(curX, curY, _screenPoint.z);
      var curWorldPosition = Camera.main.ScreenToWorldPoint(curPosition) + _offset;

      var dragVector = curWorldPosition - _beginPosition;

      var length = dragVector.magnitude;
      var vector = dragVector / length;

      var direction = Vector3Direction(vector);

      // Example: with StrokeLength 20, dragging 25 units left of the start after a right count
      // adds one left stroke; staying left adds nothing more.
      if (length >= StrokeLength && _beginDirection != direction)
      {
        _beginDirection = direction;

        switch (direction)
        {
          case Direction.Left:
            _strokeLeftCount++;
            break;
          case Direction.Right:
            _strokeRightCount++;
            break;
          case Direction.None:
            break;
          default:
            throw new ArgumentOutOfRangeException();
        }
      }

      // Both directions must reach MaxStrokeCount; with 3, three left and three right strokes are
      // needed.
      if (_strokeLeftCount < MaxStrokeCount || _strokeRightCount < MaxStrokeCount)
      {
        return;
      }

      _strokeSubjectProperty.Observer().OnNext(eventData);

      if (CompleteAndRestart)
      {
        _strokeLeftCount = _strokeRightCount = 0;
        _isStroked = false;
      }
      else
      {
        _isStroked = true;
      }
    }

    public void EndDrag(PointerEventData eventData, GameObject targetGameObject)
    {
      Draging(eventData, targetGameObject);

      CanDrag = false;
      _strokeLeftCount = _strokeRightCount = 0;
      _isStroked = false;
    }

    private Direction Vector3Direction(Vector3 direction)
    {
      return direction.x < 0 ? Direction.Left : Direction.Right;
    }

    private enum Direction
    {
      Left,
      Right,
      None
    }
  }
}
