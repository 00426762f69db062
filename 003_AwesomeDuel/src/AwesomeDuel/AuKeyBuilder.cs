/*
 * Turns either a server-supplied chart or a local pattern string into a RoundCollector of AuRound
 * objects holding AuKey entries. The constructor first fills the per-level key pools through the
 * virtual InitKeyTemplate. It then parses the comma-separated pattern into one list of key levels
 * per group. build cycles through those groups and draws a random key type for each level from the
 * pools, while buildByServer decodes each server key's packed nKeyInfo into a direction and a hit
 * grade. Both place the collector's defaultRound at index 0 and keep the result in _rounds for the
 * rounds property.
 */
using UnityEngine;
using System.Collections;
using System;
using LitJson;
using System.Collections.Generic;

namespace AwesomeDuel
{
    public class AuKeyBuilder
    {
        /// <summary>
        /// Result of the most recent build or buildByServer call; null until one of them runs.
        /// </summary>
        private RoundCollector _rounds;
        /// <summary>
        /// One entry per comma-separated group of the pattern string, each an ArrayList of
        /// KeyLevelEnum values in pattern order.
        /// </summary>
        private ArrayList[] _dataBuilder;

        /// <summary>
        /// Key pools drawn from by getRandomKeyTypeBYLevel; filled by InitKeyTemplate, which
        /// subclasses override to change the pools.
        /// </summary>
        protected AUKeyTypeEnum[] level_1_keys;
        protected AUKeyTypeEnum[] level_2_keys;
        protected AUKeyTypeEnum[] level_3_keys;

        /// <summary>
        /// Number of groups in the pattern, used to wrap the group index in build.
        /// </summary>
        private int _loopLevel;

        private string loopLevelConfig;
        private DifficultyEnum difficultyState;

        public AuKeyBuilder(string dc, DifficultyEnum difficulty)
        {
            this.loopLevelConfig = dc;
            this.difficultyState = difficulty;
            // Runs the virtual InitKeyTemplate before the pattern is parsed; an override runs
            // here, before any subclass constructor body.
            this.InitKeyTemplate();

            // Example: "12,3" gives two groups, [LEVEL_1, LEVEL_2] and [LEVEL_3]. An empty string
            // still yields one group, with no keys.
            string[] loops = loopLevelConfig.Split(',');

            _loopLevel = loops.Length;
            _dataBuilder = new ArrayList[_loopLevel];

            int i = 0;
            int m = _loopLevel;
            int j = 0;
            int n = 0;

            for (i = 0; i < m; i++)
            {
                char[] chars = loops[i].ToCharArray();
                n = chars.Length;
                j = 0;
                ArrayList data = new ArrayList();
                for (j = 0; j < n; j++)
                {
                    // Characters other than '1', '2' and '3' are skipped, so "1x2" gives the same
                    // group as "12".
                    switch (chars[j])
                    {
                        case '1':
                            data.Add(KeyLevelEnum.LEVEL_1);
                            break;
                        case '2':
                            data.Add(KeyLevelEnum.LEVEL_2);
                            break;
                        case '3':
                            data.Add(KeyLevelEnum.LEVEL_3);
                            break;
                    }
                }
                _dataBuilder.SetValue(data, i);
            }
        }

        /// <summary>
        /// 初始化不同难度的指令库。子类应该重写该方法。
        /// </summary>
        public virtual void InitKeyTemplate()
        {
            level_1_keys = new AUKeyTypeEnum[8];
            level_2_keys = new AUKeyTypeEnum[4];
            level_3_keys = new AUKeyTypeEnum[1];

            level_1_keys.SetValue(AUKeyTypeEnum.UP, 0);
            level_1_keys.SetValue(AUKeyTypeEnum.DOWN, 1);
            level_1_keys.SetValue(AUKeyTypeEnum.LEFT, 2);
            level_1_keys.SetValue(AUKeyTypeEnum.RIGHT, 3);
            level_1_keys.SetValue(AUKeyTypeEnum.UP_LEFT, 4);
            level_1_keys.SetValue(AUKeyTypeEnum.UP_RIGHT, 5);
            level_1_keys.SetValue(AUKeyTypeEnum.DOWN_LEFT, 6);
            level_1_keys.SetValue(AUKeyTypeEnum.DOWN_RIGHT, 7);

            level_2_keys.SetValue(AUKeyTypeEnum.V, 0);
            level_2_keys.SetValue(AUKeyTypeEnum.V2, 1);
            level_2_keys.SetValue(AUKeyTypeEnum.O, 2);
            level_2_keys.SetValue(AUKeyTypeEnum.Z, 3);

            level_3_keys.SetValue(AUKeyTypeEnum.S, 0);
        }

        #region 向服务器请求时使用的构建方法,仅转换数据
        /// <summary>
        /// 由服务器端请求返回数据生成的谱面构造指令表
        /// </summary>
        public RoundCollector buildByServer(List<RALSAVO.RoundGoal> roundDatas, int bmp, float firstTime, int availableBMPCount, int waitBMPCount, float musictime)
        {
            // One slot more than the server rounds, because slot 0 takes the default round and
            // server round j goes to slot j + 1.
            _rounds = new RoundCollector(roundDatas.Count + 1, bmp, availableBMPCount, waitBMPCount, difficultyState);
            _rounds.startTime = firstTime;
            _rounds.allTime = musictime;

            _rounds.addRound(_rounds.defaultRound, 0);

            int n = roundDatas.Count;
            int j = 0;
            for (j = 0; j < n; j++)
            {
                RALSAVO.RoundGoal ralsavo_round = roundDatas[j];
                int keyNumber = ralsavo_round.arrKeyList.Count;
                AuRound round = new AuRound();
                round.type = AURoundTypeEnum.NORMAL_ROUND;

                for (int i = 0; i < keyNumber; i++)
                {
                    AUKeyTypeEnum keytype = AUKeyTypeEnum.UP;

                    RALSAVO.KeyGoal skey = ralsavo_round.arrKeyList[i];

                    // A secen beat marks the whole round as SHOW_TIME and adds no key of its own.
                    if (skey.beatType == RALSAVO.BeatType.secen)
                    {
                        round.type = AURoundTypeEnum.SHOW_TIME;
                        continue;
                    }

                    // The low four bits hold the direction code and bits 20 to 23 the hit grade;
                    // masking with 0xF00000 keeps the grade bits in place so they can be cast to
                    // KeyInfo directly.
                    int dir = skey.nKeyInfo & 0x0F;
                    RALSAVO.KeyInfo st = (RALSAVO.KeyInfo)(skey.nKeyInfo & 0xF00000);

                    // The key id is its position i in the server list, so ids can skip numbers
                    // where secen beats were dropped.
                    AuKey ak = new AuKey(i);
                    ak.state = convertToLocalPerfect(st);

                    // Direction codes map as 5 to UP, 6 to DOWN, 1 to LEFT and 2 to RIGHT; any
                    // other code except 4 keeps the UP default set above.
                    if (dir == 5)
                    {
                        keytype = AUKeyTypeEnum.UP;
                        ak.keysource = RALSAVO.KeyInfo.k8;
                    }
                    else if (dir == 6)
                    {
                        keytype = AUKeyTypeEnum.DOWN;
                        ak.keysource = RALSAVO.KeyInfo.k2;
                    }
                    else if (dir == 1)
                    {
                        keytype = AUKeyTypeEnum.LEFT;
                        ak.keysource = RALSAVO.KeyInfo.k4;
                    }
                    else if (dir == 2)
                    {
                        keytype = AUKeyTypeEnum.RIGHT;
                        ak.keysource = RALSAVO.KeyInfo.k6;
                    }
                    else if (dir == 4)
                    {
                        keytype = AUKeyTypeEnum.SPACE;//出招为键盘大写状态;
                        ak.keysource = RALSAVO.KeyInfo.k5;
                        ak.isSpance = true;
                        // The space key's grade becomes the round's state, and the check below
                        // keeps the space key itself out of the round's key list.
                        round.state = ak.state;
                    }
                    if (dir != 4)
                    {
                       round.addKey(ak, keytype, KeyLevelEnum.LEVEL_1);
                    }
                }
                round.index = j + 1;
                _rounds.addRound(round, j + 1);
            }
            return _rounds;
        }
        #endregion

        /// <summary>
        /// 完全依赖回合数量和构造配置随机构造指令表。无依赖于服务器。
        /// </summary>
        public RoundCollector build(int bmp, float firstTime, int roundCount, int availableBMPCount, int waitBMPCount, float musictime)
        {
            // roundCount includes slot 0, so only roundCount - 1 rounds get generated keys.
            _rounds = new RoundCollector(roundCount, bmp, availableBMPCount, waitBMPCount, difficultyState);
            _rounds.startTime = firstTime;
            _rounds.allTime = musictime;

            int i_index = 0;
            ArrayList bmp_level = null;
            int n = 0;
            int j = 0;

            for (int i = 0; i < roundCount; i++)
            {
                // Example with pattern "12,3" and roundCount 4: round 1 uses group 0, round 2 uses
                // group 1, and round 3 wraps back to group 0.
                if (i != 0)
                {
                    bmp_level = _dataBuilder[i_index];

                    i_index++;
                    if (i_index >= _loopLevel)
                    {
                        i_index = 0;
                    }
                    AuRound round = new AuRound();
                    round.type = AURoundTypeEnum.NORMAL_ROUND;
                    round.index = i;

                    // The round is registered before its keys are added; the keys are then added
                    // to that same round object.
                    _rounds.addRound(round, i);

                    n = bmp_level.Count;
                    j = 0;
                    for (; j < n; j++)
                    {
                        AuKey k = new AuKey(j);
                        KeyLevelEnum es = (KeyLevelEnum)bmp_level[j];
                        // Each level in the group becomes one key with a random type from that
                        // level's pool, and the key id is its position in the group.
                        round.addKey(k, this.getRandomKeyTypeBYLevel(es), es);
                    }

                }
                else
                {

                    _rounds.addRound(_rounds.defaultRound, 0);
                }

            }


            return _rounds;
        }

        /// <summary>
        /// 上次判定周期，获取的回合数据
        /// </summary>
        public RoundCollector rounds
        {
            get { return _rounds; }
        }

        /// <summary>
        /// Random.Range with int arguments excludes the upper bound, so the index always lies
        /// within the chosen pool; a level outside the three cases uses the level 1 pool.
        /// </summary>
        public AUKeyTypeEnum getRandomKeyTypeBYLevel(KeyLevelEnum level)
        {
            AUKeyTypeEnum[] a = level_1_keys;

            switch (level)
            {
                case KeyLevelEnum.LEVEL_1:
                    a = level_1_keys;
                    break;
                case KeyLevelEnum.LEVEL_2:
                    a = level_2_keys;
                    break;
                case KeyLevelEnum.LEVEL_3:
                    a = level_3_keys;
                    break;
            }

            int rand = UnityEngine.Random.Range(0, a.Length);
            return a[rand];
        }

        /// <summary>
        /// Maps the server grade to a local hit state: normal becomes NONE, and any grade outside
        /// the four listed cases becomes MISS.
        /// </summary>
        private RoundHitState convertToLocalPerfect(RALSAVO.KeyInfo key)
        {
            RoundHitState st = RoundHitState.MISS;
            switch (key)
            {
                case RALSAVO.KeyInfo.perfect:
                    st = RoundHitState.PERFECT;
                    break;
                case RALSAVO.KeyInfo.great:
                    st = RoundHitState.GREAT;
                    break;
                case RALSAVO.KeyInfo.good:
                    st = RoundHitState.GOOD;
                    break;
                case RALSAVO.KeyInfo.normal:
                    st = RoundHitState.NONE;
                    break;
            }
            return st;
        }
    }
}
