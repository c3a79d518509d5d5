using System;
using UnityEngine;
using Map;

public class World : MonoBehaviour
{
    public static World GetInstance() { throw new System.NotImplementedException(); }
    public bool isInited;
    public Action OnInited;
    public void Init(AnimatedPlayer player) { throw new System.NotImplementedException(); }
    public AnimatedPlayer GetPlayer() { throw new System.NotImplementedException(); }
    public Tile GetCenterTile() { throw new System.NotImplementedException(); }
    public void ReloadMap() { throw new System.NotImplementedException(); }
    public void UpdateTiles() { throw new System.NotImplementedException(); }
    public void Stop() { throw new System.NotImplementedException(); }
}
