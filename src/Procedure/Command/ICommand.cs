/*
 * A command with a paired Execute and Unexecute operation.
 */
using UnityEngine;

namespace PrimeFramework.Procedure.Command
{
  public interface ICommand
  {
    void Execute();

    void Unexecute();
  }
}
