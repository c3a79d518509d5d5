/*
 * Two-state toggle that shows one of two objects and reports user flips through OnSwitchState.
 */
using System;
using UnityEngine;

namespace Menu
{
    /// <summary>
    /// Кнопка-переключатель: показывает включенное или выключенное состояние
    /// </summary>
    public class SwitchButton : MonoBehaviour
    {
        [SerializeField]
        private GameObject onState;
        [SerializeField]
        private GameObject offState;

        private bool isOn;

        public Action<bool> OnSwitchState;

        /// <summary>
        /// Sets the look without raising OnSwitchState, for putting the button in a state from
        /// outside; Switch flips the state and then reports it.
        /// </summary>
        public void SwitchState(bool on)
        {
            isOn = on;
            onState.SetActive(on);
            offState.SetActive(!on);
        }

        public void Switch()
        {
            SwitchState(!isOn);
            if (OnSwitchState != null)
                OnSwitchState(isOn);
        }
    }
}
