using UnityEngine;

namespace Map
{
    public class ButtonHighlightGroup : MonoBehaviour
    {

    }
}
