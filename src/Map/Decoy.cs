/*
 * Runs one lure at a time on the player's centre tile. CreateLure spends a lure outside the
 * tutorial, puts a LURE item through ObjectGenerator, starts the shared lure timer for lureTime
 * seconds and lures the first cat at once. The timer's tick callback lures more cats, and its end
 * callback removes the item and clears StaticData.isLureStanded. Init must run first, since the
 * other methods use the timer it stores.
 */
using System;
using UnityEngine;

namespace Map
{
    /// <summary>
    /// Приманка: кладется на тайл игрока и две минуты приманивает котиков - один приходит сразу,
    /// потом по одному каждые catPeriod секунд. Одна приманка за раз
    /// </summary>
    public class Decoy
    {
        private const long lureTime = 120;
        private const long catPeriod = 30;
        // как далеко от приманки появляются котики
        private const float catRadius = 35f;

        private static Decoy _instance;

        private BaseTimer mTimer;
        private SpawnItemInfo mLure;
        private Vector2 mLureTile;

        public static Decoy GetInstance()
        {
            if (_instance == null)
                _instance = new Decoy();
            return _instance;
        }

        public void Init(BaseTimer lureTimer)
        {
            mTimer = lureTimer;
            mTimer.OnTick = () =>
            {
                // The tick callback runs after the count drops and never at zero. Starting from
                // 120, cats come at 90, 60 and 30, so with the cat from CreateLure a full lure
                // brings four.
                if (StaticData.gameInfo.lureTimerInfo.currTimerTick % catPeriod == 0)
                    LureCat();
            };
            mTimer.OnEnded = RemoveLure;
        }

        public bool NonEmpty()
        {
            // lureCount is kept encoded, so it is decoded and parsed to a number before the check.
            return Convert.ToInt32(Base64Xor.Decode(Player.Instance.GetInfo().lureCount)) > 0;
        }

        public void CreateLure(bool isTutorial, Vector3 pos)
        {
            if (StaticData.isLureStanded)
                return;
            if (!isTutorial)
            {
                int count = Convert.ToInt32(Base64Xor.Decode(Player.Instance.GetInfo().lureCount));
                Player.Instance.GetInfo().lureCount = Base64Xor.Encode((count - 1).ToString());
            }
            // A zero pos puts the lure at the player's own position.
            PutLure(pos == Vector3.zero ? World.GetInstance().GetPlayer().GetTransform().position : pos);
            mTimer.Run(StaticData.gameInfo.lureTimerInfo, lureTime);
            // PutLure has to run first, because LureCat reads the stored tile and item position.
            LureCat();
            MapViewController.GetInstance().UpdatePlayerInfo();
            StaticData.SaveData();
        }

        /// <summary>Продолжает приманку, которая еще действует; снятую с тайла при уходе с карты кладет снова у игрока</summary>
        public void Resume()
        {
            // This only catches the countdown up; no cats are generated for the seconds that
            // passed while away.
            mTimer.Resume(StaticData.gameInfo.lureTimerInfo);
            if (StaticData.gameInfo.lureTimerInfo.currTimerTick <= 0)
                return;
            if (mLure == null || !ObjectGenerator.GetInstance().Has(mLureTile, mLure))
                PutLure(World.GetInstance().GetPlayer().GetTransform().position);
        }

        private void PutLure(Vector3 pos)
        {
            // The tile is always the current centre tile, even when pos is given.
            mLureTile = World.GetInstance().GetCenterTile().GetInfo().TileTms;
            mLure = ObjectGenerator.GetInstance().Add(mLureTile, SpawnItemType.LURE, 0, new Vector2(pos.x, pos.z));
            StaticData.isLureStanded = true;
        }

        private void LureCat()
        {
            ObjectGenerator.GetInstance().GenerateCatNear(mLureTile, mLure.position, catRadius);
        }

        private void RemoveLure()
        {
            if (mLure != null)
                ObjectGenerator.GetInstance().Remove(mLureTile, mLure);
            mLure = null;
            StaticData.isLureStanded = false;
        }
    }
}
