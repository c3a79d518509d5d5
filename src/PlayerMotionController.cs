using UnityEngine;
using Map;

/// <summary>
/// Ходьба игрока по карте в сторону пальца (x экрана - x карты, y экрана - z карты);
/// каждые energyDistance пройденных единиц тратят единицу энергии
/// </summary>
public class PlayerMotionController
{
    private const float speed = 10f;
    private const float energyDistance = 10f;

    private static PlayerMotionController _instance;

    private AnimatedPlayer mPlayer;
    private bool isMovable;
    private float mDistance;

    public static PlayerMotionController GetInstance()
    {
        if (_instance == null)
            _instance = new PlayerMotionController();
        return _instance;
    }

    public void Init(AnimatedPlayer player)
    {
        mPlayer = player;
        isMovable = false;
    }

    public void Run()
    {
        isMovable = true;
    }

    public bool IsMovable()
    {
        return isMovable;
    }

    public void Move(Vector3 dir)
    {
        float step = speed * Time.deltaTime;
        var transform = mPlayer.GetTransform();
        transform.position = transform.position + new Vector3(dir.x, 0, dir.y) * step;
        mDistance += step;
        if (mDistance >= energyDistance)
        {
            mDistance -= energyDistance;
            EnergyController.GetInstance().WasteEnergy();
        }
    }
}
