/*
 * Guards input by key; Guard returns a disposable, and Unguard releases one key or all keys.
 */
using System;
using UnityEngine;

namespace PrimeFramework.URP.InputGuard
{
  public interface IGuardService
  {
    public IDisposable Guard(string key);
    public void Unguard(string key);
    public void UnguardAll();
  }
}
