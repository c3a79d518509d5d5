using UnityEngine;

public class ColoredSwitchText : MonoBehaviour
{
    public void SetActive(bool active) { throw new System.NotImplementedException(); }
}
