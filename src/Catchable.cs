using UnityEngine;

public class Catchable : MonoBehaviour
{
    public SpawnItemType itemType;
    public bool IsAvailable() { throw new System.NotImplementedException(); }
    public SpawnItemInfo GetItemInfo() { throw new System.NotImplementedException(); }
    public void Catch() { throw new System.NotImplementedException(); }
}
