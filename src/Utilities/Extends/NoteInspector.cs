/*
 * A MonoBehaviour holding one public Note string and no behaviour.
 */
using UnityEngine;

namespace PrimeFramework.Utilities.Extends
{
    public class NoteInspector : MonoBehaviour
    {
        public string Note;
    }
}
