using UnityEngine;
using UnityEngine.UI;

namespace Map
{
    /// <summary>
    /// Кнопка со счетчиком (приманки, попытки PvP)
    /// </summary>
    public class CounterButton : MonoBehaviour
    {
        [SerializeField]
        private Text counterText;

        public void UpdateCounter(string count)
        {
            counterText.text = count;
        }
    }
}
