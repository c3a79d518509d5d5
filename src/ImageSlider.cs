using UnityEngine;

public class ImageSlider : MonoBehaviour
{
    public void SetFillColor(string color) { throw new System.NotImplementedException(); }
    public void SetValue(float value) { throw new System.NotImplementedException(); }
    public void SetDefaultValue(int value) { throw new System.NotImplementedException(); }
    public void RecalculateValue(int value) { throw new System.NotImplementedException(); }
}
