/*
 * Scene flow that exposes the scene navigation service.
 */
using UniRx;
using UnityEngine;

namespace PrimeFramework.Procedure.Scene
{
  public interface ISceneFlow
  {
    INavigationService NavigationService { get; }
  }
}
