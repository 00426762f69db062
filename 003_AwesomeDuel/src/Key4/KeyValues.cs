/*
 * Per-mode key codes: Key4, Key9, LoveBeat and MoveC each define their own KeyValue, so the same
 * number can mean a different key in another mode.
 */
namespace Key4
{
    public enum KeyPos
    {
        enmKeyPos_01,
        enmKeyPos_02,
        enmKeyPos_04,
        enmKeyPos_08,
        enmKeyPos_LD,
        enmKeyPos_RD,
        enmKeyPos_LL,
        enmKeyPos_RL,
        enmKeyPosCount
    }

    public enum KeyValue
    {
        enmKeyValue_None = 0,
        enmKeyValue_L = 1,
        enmKeyValue_R = 2,
        /// <summary>
        /// D (3) equals L | R, and Ferver (12) equals L1 | R1, so combined keys are bit unions of
        /// the single ones.
        /// </summary>
        enmKeyValue_D = 3,
        enmKeyValue_L1 = 4,
        enmKeyValue_R1 = 8,
        enmKeyValue_Ferver = 12,
        enmKeyValue_LL = 16,
        enmKeyValue_RL = 32
    }
}

namespace Key9
{
    public enum KeyValue
    {
        enmKeyValue_None = 0,
        enmKeyValue_L = 1,
        enmKeyValue_R = 2,
        enmKeyValue_D = 4,
        /// <summary>
        /// Here the bits differ: Ferver is L | R (3), LL is L | D (5), and LR is R | D (6).
        /// </summary>
        enmKeyValue_Ferver = 3,
        enmKeyValue_LL = 5,
        enmKeyValue_LR = 6
    }
}

namespace LoveBeat
{
    public enum KeyValue
    {
        enmKeyValue_None = 0,
        enmKeyValue_1 = 1,
        enmKeyValue_2 = 2,
        enmKeyValue_3 = 4,
        enmKeyValue_ShowTime = 3,
        enmKeyValue_Space = 8
    }
}

namespace MoveC
{
    public enum KeyValue
    {
        enmKeyValue_None = 0,
        enmKeyValue_Empty = enmKeyValue_None,
        enmKeyValue_Normal = 1,
        enmKeyValue_Long = 16,
        enmKeyValue_MoveCamera = 2,
        enmKeyValue_ShowTime = 12
    }
}
