/*
 * Builds rounds the same way as AuKeyBuilder but with smaller key pools: levels 1 and 2 both draw
 * from UP, DOWN and LEFT, and level 3 from S.
 */
using UnityEngine;
using LitJson;

namespace AwesomeDuel
{
    public class AuNewKeyBuilder : AuKeyBuilder
    {
        public AuNewKeyBuilder(string dc, DifficultyEnum difficulty)
            : base(dc, difficulty)
        {
        }

        /// <summary>
        /// 初始化不同难度的指令库。子类应该重写该方法。
        /// </summary>
        public override void InitKeyTemplate()
        {
            // Called from the base constructor, so these pools are in place before the pattern
            // string is parsed and before any build call.
            level_1_keys = new AUKeyTypeEnum[3];
            level_2_keys = new AUKeyTypeEnum[3];
            level_3_keys = new AUKeyTypeEnum[1];

            level_1_keys.SetValue(AUKeyTypeEnum.UP, 0);
            level_1_keys.SetValue(AUKeyTypeEnum.DOWN, 1);
            level_1_keys.SetValue(AUKeyTypeEnum.LEFT, 2);


            level_2_keys = new AUKeyTypeEnum[3];

            level_2_keys.SetValue(AUKeyTypeEnum.UP, 0);
            level_2_keys.SetValue(AUKeyTypeEnum.DOWN, 1);
            level_2_keys.SetValue(AUKeyTypeEnum.LEFT, 2);

            level_3_keys.SetValue(AUKeyTypeEnum.S, 0);
        }
    }
}
