/*
 * Empty MonoBehaviour with no members of its own.
 */
using UnityEngine;

namespace Map
{
    public class InteractivePopup : MonoBehaviour
    {

    }
}
