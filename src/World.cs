using System;
using System.Collections.Generic;
using UnityEngine;
using Map;

/// <summary>
/// Карта вокруг игрока: сетка тайлов 3x3 (нумерация TMS, зум 16), в центре тайл игрока.
/// Мир с игроком переживает загрузку сцен; остановленный мир (Stop) уступает место миру новой сцены карты.
/// Плоскость карты XZ, центр стартового тайла в начале координат
/// </summary>
public class World : MonoBehaviour
{
    public const float tileSize = 100f;
    private static readonly Vector2 startTile = new Vector2(58237, 25810);

    private static World _instance;

    public bool isInited;
    public Action OnInited;

    private AnimatedPlayer mPlayer;
    private readonly List<Tile> mTiles = new List<Tile>();

    private void Awake()
    {
        if (_instance == null || !_instance.isInited)
        {
            if (_instance != null)
                Destroy(_instance.gameObject);
            _instance = this;
            DontDestroyOnLoad(gameObject);
        }
        else
            Destroy(gameObject);
    }

    public static World GetInstance()
    {
        return _instance;
    }

    /// <summary>Тайл, в котором лежит точка карты</summary>
    public static Vector2 TileOf(Vector3 pos)
    {
        return new Vector2(startTile.x + Mathf.FloorToInt(pos.x / tileSize + 0.5f), startTile.y + Mathf.FloorToInt(pos.z / tileSize + 0.5f));
    }

    /// <summary>Центр тайла на карте</summary>
    public static Vector3 TileCenter(Vector2 tileTms)
    {
        return new Vector3((tileTms.x - startTile.x) * tileSize, 0, (tileTms.y - startTile.y) * tileSize);
    }

    public void Init(AnimatedPlayer player)
    {
        mPlayer = player;
        var pos = StaticData.gameInfo.playerPos;
        BuildTiles(pos != Vector2.zero ? TileOf(new Vector3(pos.x, 0, pos.y)) : TileOf(player.GetTransform().position));
        isInited = true;
        if (OnInited != null)
            OnInited();
    }

    public AnimatedPlayer GetPlayer()
    {
        return mPlayer;
    }

    public Tile GetCenterTile()
    {
        return mTiles[mTiles.Count / 2];
    }

    public void ReloadMap()
    {
        Init(mPlayer);
    }

    public void UpdateTiles()
    {
        BuildTiles(TileOf(mPlayer.GetTransform().position));
    }

    /// <summary>Карта покинута: следующая сцена карты строит мир заново вокруг сохраненной позиции</summary>
    public void Stop()
    {
        isInited = false;
    }

    private void BuildTiles(Vector2 center)
    {
        mTiles.Clear();
        for (int y = -1; y <= 1; y++)
            for (int x = -1; x <= 1; x++)
                mTiles.Add(new Tile(new Vector2(center.x + x, center.y + y)));
    }
}
