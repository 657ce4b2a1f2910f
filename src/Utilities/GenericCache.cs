/*
 * One static factory slot for each closed type T, shared by all callers.
 */
using System;

namespace PrimeFramework.Utilities
{
  public static class GenericCache<T>
  {
    public static Func<T> Cache;
  }
}
