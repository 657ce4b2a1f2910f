/*
 * Lets an actor be switched between play and edit modes.
 */
namespace PrimeFramework.Actor.Editable
{
  public interface IEditableActor
  {
    public void Play();

    public void Edit();
  }
}
