/*
 * Groups per-actor permission flags and scale bounds, with two methods that set all six
 * permissions together.
 */
#region

using System;
using UnityEngine;

#endregion

namespace PrimeFramework.Actor.Operator
{
    /// <summary>
    /// インスペクター上で操作可能かチェック
    /// 自由拡張可能
    /// </summary>
    [Serializable]
    public sealed class Editable
    {
        /// <summary>
        /// Both bounds default to 0 and are not checked or ordered against each other here.
        /// </summary>
        public float MaxScale { get; set; }
        public float MinScale { get; set; }
        public bool CanDelete { get; set; }
        public bool CanRotate { get; set; }
        public bool CanScale { get; set; }
        public bool CanMove { get; set; }

        /// <summary>
        /// 前面から複製
        /// </summary>
        public bool CanFrontSurface { get; set; }

        /// <summary>
        /// 後面から複製
        /// </summary>
        public bool CanBackSurface { get; set; }

        /// <summary>
        /// Leaves the scale bounds unchanged.
        /// </summary>
        public void SetAllBasicOptionDenied()
        {
            this.CanDelete = false;
            this.CanRotate = false;
            this.CanScale = false;
            this.CanMove = false;
            this.CanFrontSurface = false;
            this.CanBackSurface = false;
        }

        /// <summary>
        /// Sets the same six flags as the deny method, in the same way, and also leaves MaxScale
        /// and MinScale as they are.
        /// </summary>
        public void SetBasicOptionAllow()
        {
            this.CanDelete = true;
            this.CanRotate = true;
            this.CanScale = true;
            this.CanMove = true;
            this.CanFrontSurface = true;
            this.CanBackSurface = true;
        }
    }
}
