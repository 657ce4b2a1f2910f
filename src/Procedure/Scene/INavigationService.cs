/*
 * Read-only surface of scene navigation. It gives the navigator, the previous and latest scene
 * keys and the latest argument. It also gives loading and initialization sequences, and
 * notification streams for navigation, loading and moving, each carrying the navigation argument.
 */
using PrimeFramework.Event;

namespace PrimeFramework.Procedure.Scene
{
  public interface INavigationService
  {
    Navigator Navigator { get; }
    
    string OldScene { get; }
    
    string LatestScene { get; }
    
    object LatestArgument { get; }

    /// <summary>
    /// Typed accessor for the latest argument, constrained to reference types.
    /// </summary>
    TLatestArgumentType LatestArgumentType<TLatestArgumentType>() where TLatestArgumentType : class;
    
    IReadOnlySequence<INavigationArgument, INavigationArgument> SceneLoadingSequence { get; }
    
    IReadOnlySequence<INavigationArgument, INavigationArgument> InitializeSequence { get; }

    IReadOnlySubjectProperty<INavigationArgument> Navigated { get; }
    
    IReadOnlySubjectProperty<INavigationArgument> LoadBefore { get; }

    IReadOnlySubjectProperty<INavigationArgument> LoadAfter { get; }

    IReadOnlySubjectProperty<INavigationArgument> MovedBefore { get; }

    IReadOnlySubjectProperty<INavigationArgument> MovedAfter { get; }
  }
}
