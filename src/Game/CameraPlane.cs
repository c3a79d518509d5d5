/*
 * Streams the device camera into a WebCamTexture created on the first Show. Hide stops it only
 * while playing, and the next Show restarts the same texture.
 */
using UnityEngine;

namespace Game
{
    /// <summary>
    /// Картинка с камеры телефона позади котика
    /// </summary>
    public class CameraPlane : MonoBehaviour
    {
        private WebCamTexture cameraTexture;

        public void Show()
        {
            if (cameraTexture == null)
            {
                cameraTexture = new WebCamTexture();
            }
            cameraTexture.Play();
        }

        public void Hide()
        {
            if (cameraTexture != null && cameraTexture.isPlaying)
            {
                cameraTexture.Stop();
            }
        }
    }
}
