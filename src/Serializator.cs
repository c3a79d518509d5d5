/*
 * Writes each map tile's JSON to persistentDataPath/map/X_Y.json, creating the folder first.
 * RemoveProgress wipes saved progress by deleting every file and subfolder directly under
 * persistentDataPath, including that map folder.
 */
using System.IO;
using UnityEngine;

/// <summary>
/// Файлы прогресса в Application.persistentDataPath: данные тайлов карты
/// </summary>
public static class Serializator
{
    private const string mapFolder = "map";

    public static void SaveMapInfoToFile(string json, Vector2 tile)
    {
        string folder = Path.Combine(Application.persistentDataPath, mapFolder);
        Directory.CreateDirectory(folder);
        // Tile (58237, 25810) is saved as 58237_25810.json, and a later save for the same tile
        // overwrites it.
        File.WriteAllText(Path.Combine(folder, tile.x + "_" + tile.y + ".json"), json);
    }

    public static void RemoveProgress()
    {
        if (Directory.Exists(Application.persistentDataPath))
        {
            foreach (var file in Directory.GetFiles(Application.persistentDataPath))
                File.Delete(file);
            foreach (var folder in Directory.GetDirectories(Application.persistentDataPath))
                Directory.Delete(folder, true);
        }
    }
}
