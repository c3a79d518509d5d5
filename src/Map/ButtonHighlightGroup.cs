using UnityEngine;
using UnityEngine.UI;

namespace Map
{
    /// <summary>
    /// Группа кнопок, из которых выбрана одна: выбранная подсвечена (не нажимается повторно)
    /// </summary>
    public class ButtonHighlightGroup : MonoBehaviour
    {
        [SerializeField]
        private Button[] buttons;

        private int mSelected = -1;

        private void Awake()
        {
            for (int i = 0; i < buttons.Length; i++)
            {
                int index = i;
                buttons[i].onClick.AddListener(() => Select(index));
            }
        }

        public void Select(int index)
        {
            mSelected = index;
            for (int i = 0; i < buttons.Length; i++)
                buttons[i].interactable = i != index;
        }

        /// <summary>Номер выбранной кнопки, -1 - ничего не выбрано</summary>
        public int GetSelected()
        {
            return mSelected;
        }
    }
}
