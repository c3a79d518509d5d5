using System;
using UnityEngine;

/// <summary>
/// Клубок в руке игрока (у родителя в нуле): брошенный летит по прямой со скоростью броска,
/// возвращённый в руку (и снова видимый) сообщает, что готов к новому броску
/// </summary>
public class AnimatedBall : MonoBehaviour
{
    public BallType balltype;
    public Action OnReady;

    private BallStates state = BallStates.DEFAULT;
    private Vector3 velocity;

    void Update()
    {
        if (state == BallStates.THROWN)
        {
            transform.localPosition += velocity * Time.deltaTime;
        }
    }

    public BallStates GetState()
    {
        return state;
    }

    public void Throw(Vector3 force)
    {
        velocity = force;
        state = BallStates.THROWN;
    }

    public void SetDefault()
    {
        state = BallStates.DEFAULT;
        transform.localPosition = Vector3.zero;
        gameObject.SetActive(true);
        if (OnReady != null)
        {
            OnReady();
        }
    }

    public Transform GetTransform()
    {
        return transform;
    }
}
