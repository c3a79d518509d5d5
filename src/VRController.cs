using UnityEngine;

/// <summary>
/// Поворот телефона по гироскопу, пока идёт игра поимки
/// </summary>
public class VRController : MonoBehaviour
{
    public Quaternion GetRotation()
    {
        // гироскоп даёт правостороннее вращение, Unity левосторонняя
        Quaternion attitude = Input.gyro.attitude;
        return new Quaternion(attitude.x, attitude.y, -attitude.z, -attitude.w);
    }

    public void Run()
    {
        Input.gyro.enabled = true;
    }

    public void Stop()
    {
        Input.gyro.enabled = false;
    }
}
