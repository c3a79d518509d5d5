/*
 * While activated, LateUpdate copies VRController.GetRotation onto the RectTransform's local
 * rotation, so the element follows it every frame.
 */
using UnityEngine;

public class AnimateObjectRotator : MonoBehaviour
{
    [SerializeField] private RectTransform animObject;
    [SerializeField] private VRController vrCam;

    private bool isRun;

    private void LateUpdate()
	{
        if (isRun == true)
        {
            animObject.localRotation = vrCam.GetRotation();
        }
	}

    public void Activate(bool active)
    {
        isRun = active;
    }
}
