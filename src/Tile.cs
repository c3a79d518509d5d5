using UnityEngine;

public class Tile
{
    public TileInfo GetInfo() { throw new System.NotImplementedException(); }
}

public class TileInfo
{
    public Vector2 TileTms;
}
