using UnityEngine;

/// <summary>
/// Тайл карты; отрисовка тайла - дело рендерера
/// </summary>
public class Tile
{
    private readonly TileInfo mInfo;

    public Tile(Vector2 tileTms)
    {
        mInfo = new TileInfo { TileTms = tileTms };
    }

    public TileInfo GetInfo()
    {
        return mInfo;
    }
}

public class TileInfo
{
    // номер тайла по TMS, зум 16
    public Vector2 TileTms;
}
