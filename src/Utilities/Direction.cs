/*
 * Treats the sign of a GameObject's local X scale as its facing: positive is Right, otherwise
 * Left. SyncDirection flips the X scale only when the current facing differs from the requested
 * one.
 */
using UnityEngine;

// ReSharper disable once CheckNamespace
namespace PrimeFramework.Utilities
{
    public static class Direction
    {
        public enum HorizontalDirectionEnum
        {
            Left,
            Right
        }

        public static void InvertHorizontally(GameObject gameObject)
        {
            gameObject.transform.localScale = new Vector3(
                gameObject.transform.localScale.x * -1,
                gameObject.transform.localScale.y,
                gameObject.transform.localScale.z);
        }

        public static HorizontalDirectionEnum GetHorizontalDirection(GameObject gameObject)
        {
            // Unity's Mathf.Sign returns 1 for zero, so a zero X scale counts as Right.
            return Mathf.Sign(gameObject.transform.localScale.x) > 0
                ? HorizontalDirectionEnum.Right
                : HorizontalDirectionEnum.Left;
        }

        public static void SyncDirection(GameObject gameObject, HorizontalDirectionEnum horizontalDirectionEnum)
        {
            if (GetHorizontalDirection(gameObject) != horizontalDirectionEnum)
                InvertHorizontally(gameObject);
        }

        public static HorizontalDirectionEnum ConvertNumberToHorizontalDirectionEnum(float convertNumber)
        {
            // Zero maps to Right and negatives to Left; NaN compares below zero, so it maps to
            // Left.
            return convertNumber.CompareTo(0f) >= 0 ? HorizontalDirectionEnum.Right : HorizontalDirectionEnum.Left;
        }
    }
}
