using UnityEngine;

namespace PrimeFramework.URP.Ui
{
    /// <summary>
    /// Base of the screens that a window opens.
    /// </summary>
    public abstract class ScreenPresenterBase : MonoBehaviour
    {
    }
}
