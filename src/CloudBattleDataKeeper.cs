/*
 * Pushes the local player's name, level and PvP team ids to a Parse "Player" record, and queries
 * that class for name clashes. Init keeps the assigned objectId in tokenId, so later saves target
 * the same record.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Parse;

/// <summary>
/// Запись игрока в облаке (имя, уровень, команда) для PvP и проверки имени
/// </summary>
public static class CloudBattleDataKeeper
{
    private const string playerClass = "Player";

    public static void Init()
    {
        var info = Player.Instance.GetInfo();
        // Players without a name are not uploaded.
        if (info.name.Equals(string.Empty))
            return;

        var record = new ParseObject(playerClass);
        // An empty tokenId leaves ObjectId null, so the save creates a new record.
        record.ObjectId = info.tokenId.Equals(string.Empty) ? null : info.tokenId;
        record["name"] = info.name;
        record["level"] = info.level;
        record["team"] = info.pvpTeam.Select(x => x.id).ToArray();
        // tokenId is written only when the save ran to completion.
        record.SaveAsync().ContinueWith(t => info.tokenId = record.ObjectId, TaskContinuationOptions.OnlyOnRanToCompletion | TaskContinuationOptions.ExecuteSynchronously);
    }

    public static void CheckAvailableName(string name, Action<Task<int>> callback)
    {
        // The player's own record is excluded, so keeping one's current name does not count as
        // taken. The callback gets the pending count task, not its result.
        callback(ParseObject.GetQuery(playerClass)
            .WhereEqualTo("name", name)
            .WhereNotEqualTo("objectId", Player.Instance.GetInfo().tokenId)
            .CountAsync());
    }
}
