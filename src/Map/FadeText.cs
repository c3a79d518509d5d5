/*
 * Shows a message that moves from one point to another over fadeTime seconds, then hides itself
 * and calls OnFaded.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

namespace Map
{
    /// <summary>
    /// Всплывающая надпись: летит от точки тапа к цели и исчезает
    /// </summary>
    public class FadeText : MonoBehaviour
    {
        private const float fadeTime = 1f;

        [SerializeField]
        private Text text;

        public Action OnFaded;

        public void ShowText(string msg, Vector3 from, Vector3 to)
        {
            text.text = msg;
            gameObject.SetActive(true);
            // Stopping any running fade lets a repeated call restart from the new points. The
            // object is activated first because a coroutine cannot start on an inactive object.
            StopAllCoroutines();
            StartCoroutine(Fade(from, to));
        }

        private IEnumerator Fade(Vector3 from, Vector3 to)
        {
            for (float time = 0; time < fadeTime; time += Time.deltaTime)
            {
                transform.position = Vector3.Lerp(from, to, time / fadeTime);
                yield return null;
            }
            gameObject.SetActive(false);
            if (OnFaded != null)
                OnFaded();
        }
    }
}
