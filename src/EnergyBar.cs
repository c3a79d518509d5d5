using UnityEngine;

public class EnergyBar : MonoBehaviour
{
    public void SetDefault() { throw new System.NotImplementedException(); }
    public void SetProgress(float value) { throw new System.NotImplementedException(); }
    public float GetProgress() { throw new System.NotImplementedException(); }
}
