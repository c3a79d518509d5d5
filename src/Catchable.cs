using UnityEngine;

/// <summary>
/// Предмет на карте, по которому можно тапнуть: котик, клубок, монеты; приманку не подобрать
/// </summary>
public class Catchable : MonoBehaviour
{
    public SpawnItemType itemType;

    private SpawnItemInfo mInfo;

    public void Init(SpawnItemInfo info)
    {
        mInfo = info;
        itemType = info.itemType;
    }

    public bool IsAvailable()
    {
        return itemType != SpawnItemType.LURE;
    }

    public SpawnItemInfo GetItemInfo()
    {
        return mInfo;
    }

    public void Catch()
    {
        Destroy(gameObject);
    }
}
