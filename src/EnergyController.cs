/*
 * Tracks movement energy as an integer between 0 and defaultValue, shows it on an energy bar as a
 * fraction and stores it in StaticData.gameInfo. Init must run before use. It restores the saved
 * value and adds one point for each energyCdTime seconds elapsed since the last check, or starts
 * full on a fresh save. Walking spends points through WasteEnergy. Releasing the pointer starts a
 * coroutine that refills one point per cooldown until the bar is full.
 */
using System.Collections;
using UnityEngine;

public class EnergyController : MonoBehaviour
{
    private static EnergyController _instance;
    [SerializeField] private EnergyBar energyBar;

    public int defaultValue;
    private int energyValue;
    private int defaultEnergyValue;

    private void Awake()
    {
        if (_instance == null)
        {
            _instance = this;
        }
        else
        {
            Destroy(gameObject);
        }
    }

    public static EnergyController GetInstance()
    {
        return _instance;
    }

    public void Init()
    {
        defaultEnergyValue = defaultValue;
        // When both saved fields are zero, the save is treated as fresh and the bar is filled.
        if (StaticData.gameInfo.energyValue != 0 || StaticData.gameInfo.lastTimeEnergyChecked != 0)
        {
            CheckIfCollect();
        }
        else
        {
            SetDefault();
        }

        StaticData.gameInfo.lastTimeEnergyChecked = ConnectionManager.GetTime();
    }

    private void SetDefault()
    {
        energyValue = defaultEnergyValue;
        energyBar.SetDefault();
        StaticData.gameInfo.energyValue = energyValue;
    }

    private void CheckIfCollect()
    {
        if (StaticData.gameInfo.lastTimeEnergyChecked != 0)
        {
            // Offline regeneration: with energyCdTime at 60, a stored 3 and 250 seconds elapsed
            // give 3 + 4 = 7, which is then clamped to the maximum.
            float deltaTime = ConnectionManager.GetTime() - StaticData.gameInfo.lastTimeEnergyChecked;
            energyValue = Mathf.Clamp(StaticData.gameInfo.energyValue + (int)(deltaTime / _define.energyCdTime)
                                      , 0
                                      , defaultEnergyValue);
        }
        else
        {
            energyValue = Mathf.Clamp(StaticData.gameInfo.energyValue
                                      , 0
                                      , defaultEnergyValue);
        }

        energyBar.SetProgress((float) energyValue / defaultEnergyValue);
    }

    public bool IsEmpty()
    {
        return energyValue == 0;
    }

    public void WasteEnergy()
    {
        // Cancels any running refill so that it cannot add back the point just spent.
        StopAllCoroutines();
        energyBar.SetProgress((float)(--energyValue) / defaultEnergyValue);
        StaticData.gameInfo.energyValue = energyValue;
    }

    public void CollectEnergy()
    {
        StopAllCoroutines();
        StartCoroutine(Collect());
    }

    public void CollectEnergyForVideo()
    {
        energyValue = Mathf.Clamp(energyValue + defaultEnergyValue / 2
            , 0
            , defaultEnergyValue);
        energyBar.SetProgress((float)energyValue / defaultEnergyValue);
        StaticData.gameInfo.energyValue = energyValue;
    }

    public void CollectEnergyForPotion()
    {
        energyValue = defaultEnergyValue;
        energyBar.SetProgress((float)energyValue / defaultEnergyValue);
        StaticData.gameInfo.energyValue = energyValue;
    }

    /// <summary>
    /// Adds one point before each wait, so the first point arrives at once. The loop stops once the
    /// bar reads above 0.99.
    /// </summary>
    private IEnumerator Collect()
    {
        while (true)
        {
            if (energyBar.GetProgress() > 0.99f)
            {
                energyBar.SetProgress(1f);
                break;
            }
            
            energyBar.SetProgress((float)(++energyValue) / defaultEnergyValue);
            StaticData.gameInfo.energyValue = energyValue;
            yield return new WaitForSeconds(_define.energyCdTime);
        }
    }
}
