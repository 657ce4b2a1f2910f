/*
 * Exposes press state changes, paired with pointer data, as a reactive property.
 */
using System;
using UniRx;
using UnityEngine.EventSystems;

namespace PrimeFramework.Gesture
{
  public interface IPressEventSystem
  {
    ReactiveProperty<Tuple<PressEventSystem.PressStateEnum, PointerEventData>> OnPressEvent { get; }
  }
}
