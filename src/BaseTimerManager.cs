using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Map;

/// <summary>
/// Отсчитывает секунды запущенных таймеров карты (BaseTimer) по игровому времени.
/// Pause останавливает их; их TimerInfo остается в StaticData.gameInfo, и таймеры продолжаются (Resume)
/// после возвращения на карту и после перезапуска
/// </summary>
public class BaseTimerManager : MonoBehaviour
{
    private static BaseTimerManager _instance;

    private readonly List<BaseTimer> mTimers = new List<BaseTimer>();

    private void Awake()
    {
        if (_instance == null)
        {
            _instance = this;
            DontDestroyOnLoad(gameObject);
        }
        else
        {
            Destroy(gameObject);
        }
    }

    public static BaseTimerManager GetInstance()
    {
        return _instance;
    }

    public void Run()
    {
        StopAllCoroutines();
        StartCoroutine(Tick());
    }

    public void Pause()
    {
        mTimers.Clear();
    }

    public void Add(BaseTimer timer)
    {
        if (!mTimers.Contains(timer))
            mTimers.Add(timer);
    }

    public void Remove(BaseTimer timer)
    {
        mTimers.Remove(timer);
    }

    private IEnumerator Tick()
    {
        float second = 0;
        while (true)
        {
            yield return null;
            second += Time.deltaTime;
            if (second < 1f)
                continue;
            second -= 1f;
            mTimers.RemoveAll(x => x == null);
            foreach (var timer in mTimers.ToArray())
                timer.Tick();
        }
    }
}
