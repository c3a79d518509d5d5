/*
 * Keeps the items of each map tile in StaticData.gameInfo.spawnedItemsList, keyed by tile, and
 * shows the items of one tile at a time as child objects with a Catchable and a sphere collider.
 * mTile is the shown tile, and mPlaced links each shown item record to its object. Generate rolls
 * a tile's items the first time the tile is seen and then shows them; Add, Remove and Has work on
 * both the stored lists and the shown objects. In the tutorial nothing is stored, and added items
 * are only shown.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Map
{
    /// <summary>
    /// Предметы тайла игрока на карте. Разложенное на тайле хранится в StaticData.gameInfo.spawnedItemsList
    /// и при возвращении на тайл выкладывается снова, а не разыгрывается заново. В обучении тайлы пусты
    /// и его предметы не запоминаются
    /// </summary>
    public class ObjectGenerator : MonoBehaviour
    {
        private const float itemRadius = 3f;
        /// <summary>
        /// Indexed by the integer value of SpawnItemType, so the enum order must match cat, ball,
        /// money, lure.
        /// </summary>
        private static readonly string[] tags = { _define.catTag, _define.ballTag, _define.moneyTag, _define.lureTag };

        private static ObjectGenerator _instance;

        private readonly Dictionary<SpawnItemInfo, Catchable> mPlaced = new Dictionary<SpawnItemInfo, Catchable>();
        private Vector2? mTile;

        private void Awake()
        {
            // The first instance stays; any later copy destroys its own object.
            if (_instance == null)
                _instance = this;
            else
                Destroy(gameObject);
        }

        public static ObjectGenerator GetInstance()
        {
            return _instance;
        }

        /// <summary>Выкладывает то, что хранится на тайле игрока, но еще не лежит на карте</summary>
        public void Run()
        {
            Show(World.GetInstance().GetCenterTile().GetInfo().TileTms);
        }

        public void Generate(Vector2 tileTms)
        {
            if (StaticData.tutorial)
                return;
            Keep(tileTms);
            Show(tileTms);
        }

        public void GenerateCatAtPos(Rarity rarity, Vector2 pos)
        {
            Add(World.GetInstance().GetCenterTile().GetInfo().TileTms, SpawnItemType.CAT, RandomCat(x => x.rarity == rarity), pos);
        }

        /// <summary>Случайный доступный котик рядом с точкой (на расстоянии до radius по каждой оси)</summary>
        public void GenerateCatNear(Vector2 tileTms, Vector2 pos, float radius)
        {
            Add(tileTms, SpawnItemType.CAT, RandomCat(x => x.available),
                pos + new Vector2(Random.Range(-radius, radius), Random.Range(-radius, radius)));
        }

        /// <summary>Кладет предмет на тайл: запоминает его и показывает, если это тайл игрока</summary>
        public SpawnItemInfo Add(Vector2 tileTms, SpawnItemType type, int id, Vector2 pos)
        {
            var item = new SpawnItemInfo { itemId = id, itemType = type, position = pos };
            if (!StaticData.tutorial)
                Keep(tileTms).Add(item);
            // A null mTile never equals a tile, so before the first Show only tutorial items are
            // placed.
            if (tileTms == mTile || StaticData.tutorial)
                Place(item);
            return item;
        }

        /// <summary>Убирает предмет с тайла и с карты</summary>
        public void Remove(Vector2 tileTms, SpawnItemInfo item)
        {
            if (StaticData.gameInfo.spawnedItemsList.ContainsKey(tileTms))
                StaticData.gameInfo.spawnedItemsList[tileTms].Remove(item);
            Catchable placed;
            // The dictionary may hold an object that Unity has already destroyed; the null check
            // skips it.
            if (mPlaced.TryGetValue(item, out placed) && placed != null)
                Destroy(placed.gameObject);
            mPlaced.Remove(item);
        }

        /// <summary>Хранится ли предмет на тайле или лежит ли он на карте</summary>
        public bool Has(Vector2 tileTms, SpawnItemInfo item)
        {
            List<SpawnItemInfo> items;
            Catchable placed;
            return StaticData.gameInfo.spawnedItemsList.TryGetValue(tileTms, out items) && items.Contains(item) ||
                   mPlaced.TryGetValue(item, out placed) && placed != null;
        }

        /// <summary>Предметы тайла; для нового тайла разыгрываются по балансу уровня игрока</summary>
        private static List<SpawnItemInfo> Keep(Vector2 tileTms)
        {
            if (!StaticData.gameInfo.spawnedItemsList.ContainsKey(tileTms))
            {
                var items = new List<SpawnItemInfo>();
                // The player's level is clamped into 1..Count before the lookup. For example,
                // level 0 uses entry 1, and a level past the table uses entry Count.
                var balance = StaticData.MapItemsBalanceInfo[Mathf.Clamp(Player.Instance.GetInfo().level, 1, StaticData.MapItemsBalanceInfo.Count)];
                for (int i = 0; i < balance.cats; i++)
                    items.Add(NewItem(SpawnItemType.CAT, RandomCat(x => x.available), tileTms));
                for (int i = 0; i < balance.balls; i++)
                    items.Add(NewItem(SpawnItemType.BALL, 0, tileTms));
                for (int i = 0; i < balance.coins; i++)
                    items.Add(NewItem(SpawnItemType.MONEY, 0, tileTms));
                StaticData.gameInfo.spawnedItemsList.Add(tileTms, items);
            }
            return StaticData.gameInfo.spawnedItemsList[tileTms];
        }

        private static int RandomCat(System.Func<CatInfo, bool> filter)
        {
            var cats = StaticData.CatParams.Where(filter).ToList();
            // Random.Range with ints excludes the upper bound, so any matching cat can be drawn;
            // at least one cat must match the filter.
            return cats[Random.Range(0, cats.Count)].id;
        }

        private static SpawnItemInfo NewItem(SpawnItemType type, int id, Vector2 tileTms)
        {
            var center = World.TileCenter(tileTms);
            // Items land within half a tile on each axis of the tile centre, and map z is stored
            // as the vector's y.
            float half = World.tileSize / 2;
            return new SpawnItemInfo
            {
                itemId = id,
                itemType = type,
                position = new Vector2(center.x + Random.Range(-half, half), center.z + Random.Range(-half, half))
            };
        }

        private void Show(Vector2 tileTms)
        {
            // Moving to another tile destroys everything shown for the old one; showing the same
            // tile again keeps its objects.
            if (mTile != null && mTile != tileTms)
            {
                foreach (var item in mPlaced.Values.Where(x => x != null))
                    Destroy(item.gameObject);
                mPlaced.Clear();
            }
            mTile = tileTms;
            List<SpawnItemInfo> items;
            Catchable placed;
            if (StaticData.gameInfo.spawnedItemsList.TryGetValue(tileTms, out items))
                foreach (var item in items)
                    if (!mPlaced.TryGetValue(item, out placed) || placed == null)
                        Place(item);
        }

        private void Place(SpawnItemInfo item)
        {
            var go = new GameObject(tags[(int)item.itemType]);
            go.transform.SetParent(transform);
            // The stored y becomes map z, on the ground plane.
            go.transform.position = new Vector3(item.position.x, 0, item.position.y);
            go.AddComponent<SphereCollider>().radius = itemRadius;
            go.AddComponent<Catchable>().Init(item);
            // Overwrites any stale entry for the same item.
            mPlaced[item] = go.GetComponent<Catchable>();
        }
    }
}
