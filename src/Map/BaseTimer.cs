using UnityEngine;

namespace Map
{
    public class BaseTimer : MonoBehaviour
    {

    }
}
