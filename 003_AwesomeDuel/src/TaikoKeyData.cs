/*
 * Holds the state of one note in the drum game and judges input against it. setData takes a
 * direction, a press or release and a timing offset, records which sides have been pressed, and
 * sets isKeyOK, canRemove and the judged sound effect. Both-sides notes need two separate presses
 * before they count, and long notes are judged on press but only become removable on release.
 */
using UnityEngine;

public class TaikoKeyData
{
    /// <summary>
    /// Round the note belongs to; set when notes are built from server rounds.
    /// </summary>
    public uint roundIndex;
    public int key;
    public int keyPos;
    public float keyShowTime;

    public int longkeyPos;
    public float curpercent;
    public float pressBarlong = 40f;
    public float pressBarlongOrignal = 40f;
    public float overTime;

    public bool leftPress;
    public bool rightPress;
    public int serverKey;

    public int combo;
    public bool isRoundEnd;

    public Transform go;

    /// <summary>
    /// Stays MISS until a press is judged through getGoodType.
    /// </summary>
    public SoundEffectEnum destroyType = SoundEffectEnum.MISS;
    public float deltaMusicTime;

    /// <summary>
    /// 是否能删除
    /// </summary>
    public bool canRemove;

    public bool isKeyOK;
    public bool inCludeKey;
    public int LongKeyNum;

    /// <summary>
    /// Returns true when the input belongs to this note, false when it doesn't. Flags persist
    /// between calls, so a two-sided note is completed across two calls: a left press sets
    /// leftPress and returns true with isKeyOK still false, and a later right press judges it.
    /// </summary>
    public bool setData(TaikoWayManager.TaikoDir dir, TaikoWayManager.TaikFingerType type, float time)
    {	
		bool rightKey = includeDir(key, dir);
        inCludeKey = rightKey;

        if (type == TaikoWayManager.TaikFingerType.Down)
        {
            if (rightKey)
            {
                if (!TaikoWayManager.isLongKey(this))
                {
                    if (key == TaikoKeyType.LeftAndRight) //音符为大咚
                    {
                        // A Space press matches both-sides notes in includeDir but sets neither
                        // flag, so it never completes one on its own.
                        if (dir == TaikoWayManager.TaikoDir.Left)
                            leftPress = true;
                        else if (dir == TaikoWayManager.TaikoDir.Right)
                            rightPress = true;

                        if (leftPress && rightPress)
                        {
                            isKeyOK = true;
                            canRemove = true;
                            destroyType = TaikoWayManager.getGoodType(time);
                        }
                    }
                    else
                    {
                        isKeyOK = true;
                        destroyType = TaikoWayManager.getGoodType(time);
                        canRemove = true;
                    }
                }
                else //长按滑条类型
                {
                    // Long notes get isKeyOK and a judgement on press, but canRemove waits for the
                    // release branch.
                    if (key == TaikoKeyType.LAndRLong)
                    {
                        if (dir == TaikoWayManager.TaikoDir.Left)
                            leftPress = true;
                        else if (dir == TaikoWayManager.TaikoDir.Right)
                            rightPress = true;

                        if (leftPress && rightPress)
                        {
                            isKeyOK = true;
                            destroyType = TaikoWayManager.getGoodType(time);
                        }
                    }
                    else
                    {
                        isKeyOK = true;
                        destroyType = TaikoWayManager.getGoodType(time);
                    }
                }

                return true;
            }
            else
            {
                //key的判定没有开始
                if (key == TaikoKeyType.LeftAndRight)  //大咚的情况会传过来所以不返回
                {
                    return true;
                }
                else
                {
                    // A press in the wrong direction on any other note marks it removable, and the
                    // method returns false.
                    canRemove = true;
                }
            }
        }
        else //有人UP
        {
            if (rightKey)
            {
                // Releasing a judged long note removes it with no sound effect; releasing a short
                // note only reports the match.
                if (isKeyOK && TaikoWayManager.isLongKey(this))
                {
                    destroyType = SoundEffectEnum.None;

                    canRemove = true;
                }
                return true;
            }
            else
            {
                return false;
            }
        }

        return false;
    }

    /// <summary>
    /// /判断key是否属于该方位
    /// </summary>
    private bool includeDir(int key, TaikoWayManager.TaikoDir dir)
    {
        if (dir == TaikoWayManager.TaikoDir.Left)
        {
            if (key == TaikoKeyType.Left
                || key == TaikoKeyType.LeftLong
                || key == TaikoKeyType.LAndRLong
                || key == TaikoKeyType.LeftAndRight)
                return true;
        }


        if (dir == TaikoWayManager.TaikoDir.Right)
        {
            if (key == TaikoKeyType.Right
                || key == TaikoKeyType.RightLong
                || key == TaikoKeyType.LAndRLong
                || key == TaikoKeyType.LeftAndRight)
                return true;
        }

        if (dir == TaikoWayManager.TaikoDir.Up)
        {
            if (key == TaikoKeyType.Up
                || key == TaikoKeyType.UpLong)
                return true;
        }

        if (dir == TaikoWayManager.TaikoDir.Down)
        {
            if (key == TaikoKeyType.Down
                || key == TaikoKeyType.DownLong)
                return true;
        }

        if (dir == TaikoWayManager.TaikoDir.Space)
        {
            if (key == TaikoKeyType.LeftAndRight
                || key == TaikoKeyType.LAndRLong
                || key == TaikoKeyType.Space
                || key == TaikoKeyType.SpaceLong)
                return true;
        }
        return false;
    }
};
