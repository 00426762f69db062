/*
 * Turns a song's key chart into an OSURoundsData timeline from one of three sources: binary items
 * fetched by song id, an XML string whose root element is keys, or the server's round goals. Each
 * public parser fills a rounds array whose slot 0 is a READYGO lead-in from createFirstData. It
 * converts every key's frame counts to seconds, using a quarter of a beat as one frame, and
 * assigns order and colorOrder by 32-frame windows. It then groups the keys into submit windows
 * with createSubmmitData. Only the server path adds the key-off offset, reads a pre-judged result
 * per key and computes facing angles through checkNextKeyPosData. Any exception inside a parser is
 * reported to GamePlayManager as a load error, and the parser returns null.
 */
using RALSAVO;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Xml;
using UnityEngine;

public class OSUBelroraDataParser
{
    /// <summary>
    /// Last XML document loaded by Parser; replaced on every call and not read by the other
    /// parsers.
    /// </summary>
    private XmlDocument datas;
    /// <summary>
    /// Maps numeric key type codes to OSUKeyType and is rebuilt at the start of each parser. A code
    /// with no entry, such as 8 to 10, yields null, so the unboxing cast throws and the parser's
    /// catch turns that into a null result.
    /// </summary>
    private Hashtable keyHashTabel;

    public OSUBelroraDataParser()
    {
    }

    /// <summary>
    /// Builds the timeline from the reader's items for songId. No items returns null without
    /// logging. Any item that fails to convert returns null after logging.
    /// </summary>
    public OSURoundsData ParserBin(int songId, float bpm, int fistTime)
    {
        var bins = Singleton<OSUMusicReader>.instance.GetItem(songId);
        if (bins == null || bins.Count <= 0) return null;

        try
        {
            // Seconds per frame, a quarter of a beat: at 120 bpm, 60 / 120 / 4 = 0.125 s, so frame
            // 40 is hit at 5.0 s.
            float oneBpmTime = (60 / bpm) / 4.0f;

            keyHashTabel = new Hashtable();
            keyHashTabel[1] = OSUKeyType.Normal;
            keyHashTabel[2] = OSUKeyType.Normal_WAY;
            keyHashTabel[3] = OSUKeyType.Normal_LONG;
            keyHashTabel[4] = OSUKeyType.DOUBLE;
            keyHashTabel[6] = OSUKeyType.DOUBLE_LONG;
            keyHashTabel[5] = OSUKeyType.DOUBLE_WAY;
            keyHashTabel[7] = OSUKeyType.HEART;
            keyHashTabel[12] = OSUKeyType.FEVER_TIME;
            keyHashTabel[11] = OSUKeyType.SHOWTIME;

            OSURoundsData _osuKeyDatas = new OSURoundsData();
            // One extra slot: index 0 holds the READYGO lead-in and key i goes to index i + 1.
            _osuKeyDatas.rounds = new OSUNormalKeyData[bins.Count + 1];

            // The lead-in is placed from the first item's raw frame, before its offsetFrame is
            // added.
            int firstKeyfarme = bins[0].frame;
            _osuKeyDatas.rounds.SetValue(createFirstData(firstKeyfarme, oneBpmTime), 0);
            //범위는 32프레임 묶음
            int roundFrame = 32;//프레임바우
            int pairIndex = 1;//눈에 보이는 키 index
            int index = 1;//전체 카운트

            int i = 0;
            int len = bins.Count;

            for (i = 0; i < len; i++)
            {
                var key = bins[i].type;
                OSUKeyType type = (OSUKeyType)keyHashTabel[key];

                var itemData = new OSUNormalKeyData();
                itemData.x = bins[i].x;
                itemData.y = bins[i].y;
                itemData.x1 = bins[i].x1;
                itemData.y1 = bins[i].y1;
                itemData.frame = bins[i].frame;
                itemData.wayAngle = bins[i].wayAngle;
                itemData.bpm_4x4 = bins[i].bpm4X4;

                itemData.isStart = false;
                // A key at or past the current boundary starts a new 32-frame window measured from
                // that key, not from a fixed grid. order restarts at 1 and colorOrder alternates
                // 1, 2, 1. Example: frames 0, 10, 32, 40, 70 get order 1, 2, 1, 2, 1 and
                // colorOrder 1, 1, 2, 2, 1, since 32 moves the boundary to 64 and 70 moves it to
                // 102. The test uses the frame before offsetFrame is added.
                if (itemData.frame >= roundFrame)
                {
                    roundFrame = (itemData.frame + 32);
                    pairIndex = 1;
                    index++;
                    if (index == 3) index = 1;
                }

                itemData.showFrame = bins[i].showFrame;
                itemData.offsetFrame = bins[i].offsetFrame;
                // From here frame includes offsetFrame, and every time below is derived from this
                // shifted frame.
                itemData.frame = itemData.frame + itemData.offsetFrame;
                itemData.state = OSUKeyState.NONE;
                itemData.hitPoint = (itemData.frame) * oneBpmTime;
                itemData.type = type;
                // The key appears two frames before its startPoint. With frame 40 and showFrame 8
                // at 0.125 s per frame, showPoint is 3.75 s, startPoint 4.0 s and hitPoint 5.0 s.
                // HEART keys skip the two-frame lead and appear at startPoint.
                itemData.showPoint = (itemData.frame - itemData.showFrame - 2) * oneBpmTime;
                if (itemData.type == OSUKeyType.HEART)
                    itemData.showPoint = (itemData.frame - itemData.showFrame) * oneBpmTime;
                itemData.startPoint = (itemData.frame - itemData.showFrame) * oneBpmTime;
                itemData.showToHit4_4Bpm = (itemData.showFrame) * oneBpmTime;
                itemData.bpm4X4_Time = itemData.bpm_4x4 * oneBpmTime;
                itemData.isout = false;
                itemData.bpm = bpm;
                itemData.perfectTime = oneBpmTime * 1.0f;
                // The windows grow with the key's bpm_4x4 length. With bpm_4x4 of 4 at 0.125 s,
                // great is 1.5 + 4 = 5.5 frames (0.6875 s) and good is 6 frames (0.75 s). missTime
                // is hitPoint plus the good window.
                itemData.greatTimeArea = oneBpmTime * 1.5f + itemData.bpm_4x4 * oneBpmTime;
                itemData.goodTimeArea = oneBpmTime * 2 + itemData.bpm_4x4 * oneBpmTime;
                itemData.missTime = itemData.hitPoint + itemData.goodTimeArea;

                itemData.order = pairIndex;
                itemData.colorOrder = index;

                // Locally parsed charts carry no judged result, so every key is marked PERFECT.
                itemData.serverAutoState = OSUKeyState.PERFECT;

                _osuKeyDatas.rounds.SetValue(itemData, i + 1);

                pairIndex++;
            }

            // The chart ends six frames after the last key's miss time.
            _osuKeyDatas.theEndTime = _osuKeyDatas.rounds[_osuKeyDatas.rounds.Length - 1].missTime + (oneBpmTime * 6);

            // For LONG types the last frame is extended by bpm_4x4, so the final submit window
            // covers the end of the hold.
            createSubmmitData(
                _osuKeyDatas.rounds[_osuKeyDatas.rounds.Length - 1].frame + ((_osuKeyDatas.rounds[_osuKeyDatas.rounds.Length - 1].type == OSUKeyType.DOUBLE_LONG || _osuKeyDatas.rounds[_osuKeyDatas.rounds.Length - 1].type == OSUKeyType.Normal_LONG) ? _osuKeyDatas.rounds[_osuKeyDatas.rounds.Length - 1].bpm_4x4 : 0),
                _osuKeyDatas,
                1
            );
            _osuKeyDatas.firstTime = oneBpmTime * 2;

            return _osuKeyDatas;
        }
        catch (Exception e) { GamePlayManager.instance.addLoadError("OSU.Parser Exception: " + e.Message); }

        return null;
    }

    /// <summary>
    /// Same conversion as ParserBin, but each key comes from the attributes of a child of the XML
    /// root element keys, and the judgement windows differ. Null input returns null. A missing
    /// root, an empty root, a missing attribute or an unparsable number throws inside the try and
    /// yields null after logging.
    /// </summary>
    public OSURoundsData Parser(string value, float bpm, int fistTime)
    {
        if (value == null) return null;
        try
        {
            datas = new XmlDocument();
            // Stops the document from resolving external resources such as referenced DTDs.
            datas.XmlResolver = null;
            string xmlContent = value;
            datas.LoadXml(xmlContent);

            float oneBpmTime = (60 / bpm) / 4.0f;

            keyHashTabel = new Hashtable();
            keyHashTabel[1] = OSUKeyType.Normal;
            keyHashTabel[2] = OSUKeyType.Normal_WAY;
            keyHashTabel[3] = OSUKeyType.Normal_LONG;
            keyHashTabel[4] = OSUKeyType.DOUBLE;
            keyHashTabel[6] = OSUKeyType.DOUBLE_LONG;
            keyHashTabel[5] = OSUKeyType.DOUBLE_WAY;
            keyHashTabel[7] = OSUKeyType.HEART;
            keyHashTabel[12] = OSUKeyType.FEVER_TIME;
            keyHashTabel[11] = OSUKeyType.SHOWTIME;

            XmlNode node = datas.SelectSingleNode("keys");

            OSURoundsData _osuKeyDatas = new OSURoundsData();
            _osuKeyDatas.rounds = new OSUNormalKeyData[node.ChildNodes.Count + 1];

            // Indexing child 0 needs at least one key element.
            int firstKeyfarme = int.Parse(node.ChildNodes[0].Attributes["frame"].Value);
            _osuKeyDatas.rounds.SetValue(createFirstData(firstKeyfarme, oneBpmTime), 0);
            //범위는 32프레임 묶음
            int roundFrame = 32;//프레임바우
            int pairIndex = 1;//눈에 보이는 키 index
            int index = 1;//전체 카운트

            int i = 0;
            int len = node.ChildNodes.Count;

            for (i = 0; i < len; i++)
            {
                var key = int.Parse(node.ChildNodes[i].Attributes["type"].Value);
                OSUKeyType type = (OSUKeyType)keyHashTabel[key];

                var itemData = new OSUNormalKeyData();
                // Coordinates parse with the invariant culture, so a decimal point is read the
                // same under any locale; the integer attributes use the current culture.
                itemData.x = float.Parse(node.ChildNodes[i].Attributes["x"].Value, CultureInfo.InvariantCulture);
                itemData.y = float.Parse(node.ChildNodes[i].Attributes["y"].Value, CultureInfo.InvariantCulture);
                itemData.x1 = float.Parse(node.ChildNodes[i].Attributes["x1"].Value, CultureInfo.InvariantCulture);
                itemData.y1 = float.Parse(node.ChildNodes[i].Attributes["y1"].Value, CultureInfo.InvariantCulture);
                itemData.frame = int.Parse(node.ChildNodes[i].Attributes["frame"].Value);
                itemData.wayAngle = int.Parse(node.ChildNodes[i].Attributes["wayAngle"].Value);
                itemData.bpm_4x4 = int.Parse(node.ChildNodes[i].Attributes["bpm4X4"].Value);

                itemData.isStart = false;
                if (itemData.frame >= roundFrame)
                {
                    roundFrame = (itemData.frame + 32);
                    pairIndex = 1;
                    index++;
                    if (index == 3) index = 1;
                }

                itemData.showFrame = int.Parse(node.ChildNodes[i].Attributes["showFrame"].Value);
                itemData.offsetFrame = int.Parse(node.ChildNodes[i].Attributes["offsetFrame"].Value);
                itemData.frame = itemData.frame + itemData.offsetFrame;
                itemData.state = OSUKeyState.NONE;
                itemData.hitPoint = (itemData.frame) * oneBpmTime;
                itemData.type = type;
                itemData.showPoint = (itemData.frame - itemData.showFrame - 2) * oneBpmTime;
                if (itemData.type == OSUKeyType.HEART)
                    itemData.showPoint = (itemData.frame - itemData.showFrame) * oneBpmTime;
                itemData.startPoint = (itemData.frame - itemData.showFrame) * oneBpmTime;
                itemData.showToHit4_4Bpm = (itemData.showFrame) * oneBpmTime;
                itemData.bpm4X4_Time = itemData.bpm_4x4 * oneBpmTime;
                itemData.isout = false;
                itemData.bpm = bpm;

                // Hold-type keys (HEART and both LONG types) get a great window exactly as long as
                // the hold, e.g. bpm_4x4 of 8 at 0.125 s is 1.0 s. Other keys get two frames plus
                // bpm_4x4.
                if (itemData.type == OSUKeyType.HEART || itemData.type == OSUKeyType.DOUBLE_LONG || itemData.type == OSUKeyType.Normal_LONG)
                {
                    itemData.greatTimeArea = (itemData.bpm_4x4) * oneBpmTime;
                }
                else
                {
                    itemData.greatTimeArea = (oneBpmTime * 2) + itemData.bpm_4x4 * oneBpmTime;
                }

                itemData.perfectTime = oneBpmTime * 1.0f;
                // WAY keys override both values: great becomes three frames plus bpm_4x4, and
                // perfect becomes two frames instead of one.
                if (itemData.type == OSUKeyType.DOUBLE_WAY || itemData.type == OSUKeyType.Normal_WAY)
                {
                    itemData.greatTimeArea = (oneBpmTime * 3) + itemData.bpm_4x4 * oneBpmTime;
                    itemData.perfectTime = oneBpmTime * 2.0f;
                }

                itemData.missTime = itemData.hitPoint + itemData.goodTimeArea;
                // This assignment replaces the line above, so in this parser missTime is hitPoint
                // plus greatTimeArea.
                itemData.missTime = itemData.hitPoint + itemData.greatTimeArea;
                itemData.order = pairIndex; //행령 순서
                itemData.colorOrder = index;
                itemData.serverAutoState = OSUKeyState.PERFECT;

                _osuKeyDatas.rounds.SetValue(itemData, i + 1);

                pairIndex++;

            }

            // With at least one key, the last slot is the final parsed key, not the lead-in.
            OSUNormalKeyData lastData = _osuKeyDatas.rounds[_osuKeyDatas.rounds.Length - 1];
            _osuKeyDatas.theEndTime = lastData.missTime + (oneBpmTime * 6);

            // For LONG types the frame passed on is the end of the hold, so the submit windows
            // reach past it.
            if (lastData.type == OSUKeyType.DOUBLE_LONG || lastData.type == OSUKeyType.Normal_LONG)
            {
                createSubmmitData(
                lastData.frame + lastData.bpm_4x4,
                _osuKeyDatas,
                1
            );
            }
            else
            {
                createSubmmitData(
                    lastData.frame,
                    _osuKeyDatas,
                    1
                );
            }
            _osuKeyDatas.firstTime = oneBpmTime * 2;

            return _osuKeyDatas;
        }
        catch (Exception e) { GamePlayManager.instance.addLoadError("OSU.Parser Exception: " + e.Message); }

        return null;
    }

    /// <summary>
    /// Splits the timeline into consecutive 32-frame submit windows. Each key goes into the first
    /// window whose end, roundFrame, is at or past the key's end: frame + 1 for most keys, frame +
    /// bpm_4x4 for LONG keys. SHOWTIME and READYGO entries, slot 0 among them, are never added. The
    /// isInSubmmit flag on a key keeps it out of later windows, so each window scans all rounds but
    /// takes only keys not yet claimed.
    /// </summary>
    private void createSubmmitData(int lastFarme, OSURoundsData datas, int keyCount)//SubmmitData
    {
        // Number of windows needed to reach lastFarme: for 70, (70 + 1) / 32 = 2.22 rounds up to 3
        // windows ending at frames 32, 64 and 96.
        int count = Mathf.CeilToInt((lastFarme + 1f) / 32f);

        datas.submmitKeyDatas = new SubmmitKeyData[count];

        int i = 0;
        for (i = 0; i < count; i++)
        {
            var data = new SubmmitKeyData();
            data.index = i;
            data.roundFrame = (32) * (i + 1);

            datas.submmitKeyDatas[i] = data;

            int j = 0;
            int len = datas.rounds.Length;
            for (j = 0; j < len; j++)
            {
                if (datas.rounds[j].type != OSUKeyType.SHOWTIME && datas.rounds[j].type != OSUKeyType.READYGO)
                {
                    // Example: a key at frame 31 ends at 32 and lands in window 0. One at frame 32
                    // ends at 33 and lands in window 1. A LONG key at frame 20 with bpm_4x4 of 16
                    // ends at 36 and also lands in window 1.
                    int roundFarme = datas.rounds[j].frame + 1;
                    if (datas.rounds[j].type == OSUKeyType.DOUBLE_LONG || datas.rounds[j].type == OSUKeyType.Normal_LONG)
                    {
                        roundFarme = datas.rounds[j].frame + datas.rounds[j].bpm_4x4;
                    }

                    if (data.roundFrame >= roundFarme)
                    {
                        // A key already claimed by an earlier window is skipped.
                        if (datas.rounds[j].isInSubmmit == false)
                        {
                            datas.rounds[j].isInSubmmit = true;
                            data.keys.Add(datas.rounds[j]);
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// For each Normal key, stores in lookAtAngle the angle OSUTool.GetAngle gives from its x, y to
    /// the next entry's x, y. The key is skipped when the next entry is READYGO, FEVER_TIME or
    /// SHOWTIME. The last entry has no successor and is never set. Slot 0 is READYGO, so it is
    /// never treated as Normal. Called only by ParserToSever.
    /// </summary>
    private void checkNextKeyPosData(OSURoundsData datas)
    {
        int i = 0;
        int len = (datas.rounds.Length - 1);
        for (i = 0; i < len; i++)
        {
            var current = datas.rounds[i];
            var next = datas.rounds[i + 1];

            if (current.type == OSUKeyType.Normal && next.type != OSUKeyType.READYGO && next.type != OSUKeyType.FEVER_TIME && next.type != OSUKeyType.SHOWTIME)
            {
                Vector3 currentPos = new Vector3(current.x, current.y, 0);
                Vector3 nextPos = new Vector3(next.x, next.y, 0);
                float angle = OSUTool.GetAngle(currentPos, nextPos);
                current.lookAtAngle = angle;
            }
        }
    }

    /// <summary>
    /// Builds the READYGO entry for slot 0, placed 26 frames before the frame it is given. With
    /// farme 40 at 0.125 s per frame, it sits at frame 14 and shows at 1.75 s. A farme under 26
    /// gives a negative frame and showPoint. Its bpm_4x4 of 1 makes greatTimeArea three frames.
    /// </summary>
    private OSUNormalKeyData createFirstData(int farme, float oneBpmTime)
    {
        // 시작과 동시에 보이는 key data 설정 함.
        var firstData = new OSUNormalKeyData();
        firstData.frame = farme - 26;
        firstData.type = OSUKeyType.READYGO;
        firstData.showPoint = (firstData.frame) * oneBpmTime;
        firstData.isout = false;
        firstData.isStart = true;
        firstData.realMissTime = 1000000;
        firstData.bpm = 0;
        firstData.bpm_4x4 = 1;
        firstData.greatTimeArea = (oneBpmTime * 2) + firstData.bpm_4x4 * oneBpmTime;
        firstData.state = OSUKeyState.NONE;

        return firstData;
    }

    /// <summary>
    /// Builds the timeline from server round goals, first flattening every round's arrKeyList into
    /// one ordered key list. Unlike the other parsers, it adds the configured key-off time to
    /// absolute times, takes a pre-judged result per key from nKeyInfo, and sets lookAtAngle. The
    /// chart also ends three frames after the last miss time instead of six. A null list returns
    /// null. An empty list, an entry that is not a KeyGoal, or a short arrOption throws and yields
    /// null after logging.
    /// </summary>
    public OSURoundsData ParserToSever(List<RoundGoal> roundDatas, float bpm, int fistTime)
    {
        if (roundDatas == null) return null;
        try
        {
            float oneBpmTime = (60 / bpm) / 4.0f;
            keyHashTabel = new Hashtable();
            keyHashTabel[1] = OSUKeyType.Normal;
            keyHashTabel[2] = OSUKeyType.Normal_WAY;
            keyHashTabel[3] = OSUKeyType.Normal_LONG;
            keyHashTabel[4] = OSUKeyType.DOUBLE;
            keyHashTabel[6] = OSUKeyType.DOUBLE_LONG;
            keyHashTabel[5] = OSUKeyType.DOUBLE_WAY;
            keyHashTabel[7] = OSUKeyType.HEART;

            keyHashTabel[12] = OSUKeyType.FEVER_TIME;
            keyHashTabel[11] = OSUKeyType.SHOWTIME;

            int lenRound = roundDatas.Count;
            int i = 0;

            OSURoundsData datas = new OSURoundsData();
            datas.firstTime = 0;

            ArrayList keys = new ArrayList();
            for (i = 0; i < lenRound; i++)
            {
                var round = roundDatas[i];
                int lenKey = round.arrKeyList.Count;
                for (int k = 0; k < lenKey; k++)
                {
                    keys.Add(round.arrKeyList[k]);
                }
            }

            int roundFrame = 32;//프레임바우
            int pairIndex = 1;//눈에 보이는 키 index
            int index = 1;//전체 카운트


            datas.rounds = new OSUNormalKeyData[keys.Count + 1];
            lenRound = keys.Count;

            // keyOff shifts hitPoint, showPoint and startPoint, but not the durations derived from
            // showFrame or bpm_4x4.
            var keyOff = Singleton<GameSetProxy>.instance.GetKeyOffPoint();
            for (i = 0; i < lenRound; i++)
            {
                var key = keys[i] as KeyGoal;

                // Keeps bits 4 to 7 of nKeyInfo and rewrites them as the table's codes: 0 to 1, 16
                // to 2, 32 to 3, 48 to 4, 64 to 5, 80 to 6, 96 to 7. For example, nKeyInfo 0x50
                // gives 80, then code 6, DOUBLE_LONG. Each rewritten code is 1 to 7, so no later
                // test matches it again. Any other value stays unmapped and the table lookup then
                // fails.
                var temp = key.nKeyInfo & 0x000000f0;
                if (temp == 0) temp = 1;

                if (temp == 16) temp = 2;

                if (temp == 32) temp = 3;

                if (temp == 48) temp = 4;

                if (temp == 80) temp = 6;
                if (temp == 64) temp = 5;
                if (temp == 96) temp = 7;

                // A BT_FEVER beat overrides the bits with code 11, which the table maps to
                // SHOWTIME.
                if (key.beatType == BeatType.BT_FEVER) temp = 11;

                OSUKeyType type = (OSUKeyType)keyHashTabel[temp];

                var itemData = new OSUNormalKeyData();
                // arrOption holds, by position: frame, x, y, x1, y1, bpm_4x4, wayAngle, showFrame,
                // offsetFrame.
                itemData.frame = key.arrOption[0];
                itemData.x = key.arrOption[1];
                itemData.y = key.arrOption[2];
                itemData.x1 = key.arrOption[3];
                itemData.y1 = key.arrOption[4];
                itemData.bpm_4x4 = key.arrOption[5];
                itemData.wayAngle = key.arrOption[6];

                itemData.isStart = false;
                if (itemData.frame >= roundFrame)
                {
                    roundFrame = (itemData.frame + 32);
                    pairIndex = 1;
                    index++;
                    if (index == 3) index = 1;
                }

                itemData.showFrame = key.arrOption[7];
                itemData.offsetFrame = key.arrOption[8];
                itemData.frame = itemData.frame + itemData.offsetFrame;
                itemData.state = OSUKeyState.NONE;
                itemData.hitPoint = (itemData.frame) * oneBpmTime + keyOff;
                itemData.type = type;
                itemData.showPoint = (itemData.frame - itemData.showFrame - 2) * oneBpmTime + keyOff;

                if (itemData.type == OSUKeyType.HEART)
                    itemData.showPoint = (itemData.frame - itemData.showFrame) * oneBpmTime + keyOff;

                itemData.startPoint = (itemData.frame - itemData.showFrame) * oneBpmTime + keyOff;
                itemData.showToHit4_4Bpm = (itemData.showFrame) * oneBpmTime;

                itemData.bpm4X4_Time = itemData.bpm_4x4 * oneBpmTime;
                itemData.isout = false;
                itemData.bpm = bpm;


                // Hold-type keys have no great window. Their good window is the hold length,
                // realMissTime falls at its end, and showToHit4_4Bpm is one frame shorter. Other
                // keys get a great window of 1.5 frames, a good window of two frames plus bpm_4x4,
                // and realMissTime equal to hitPoint. At 0.125 s per frame, a LONG key with
                // bpm_4x4 of 8 has good 1.0 s; a tap with bpm_4x4 of 0 has great 0.1875 s and good
                // 0.25 s.
                if (itemData.type == OSUKeyType.HEART || itemData.type == OSUKeyType.DOUBLE_LONG || itemData.type == OSUKeyType.Normal_LONG)
                {
                    itemData.perfectTime = oneBpmTime * 1.0f;
                    itemData.greatTimeArea = 0;
                    itemData.goodTimeArea = (itemData.bpm_4x4) * oneBpmTime;
                    itemData.realMissTime = itemData.hitPoint + itemData.goodTimeArea;

                    itemData.showToHit4_4Bpm = (itemData.showFrame) * oneBpmTime - (oneBpmTime * 1.0f);
                }
                else
                {
                    itemData.perfectTime = oneBpmTime * 1.0f;
                    itemData.greatTimeArea = oneBpmTime * 1.5f;
                    itemData.goodTimeArea = oneBpmTime * 2 + itemData.bpm_4x4 * oneBpmTime;
                    itemData.realMissTime = itemData.hitPoint;
                }

                itemData.missTime = itemData.hitPoint + itemData.goodTimeArea;

                itemData.order = pairIndex; //행령 순서
                itemData.colorOrder = index;

                // Keeps bits 20 to 23 of nKeyInfo as a KeyInfo and converts it into the state the
                // key is played back with.
                var tempNextKeyHitInfo = (KeyInfo)(key.nKeyInfo & 0x00f00000);
                itemData.serverAutoState = convertToLocalPerfect(tempNextKeyHitInfo);

                datas.rounds.SetValue(itemData, i + 1);

                pairIndex++;
            }

            // The lead-in is built after the loop from key 1's frame, which already includes
            // offsetFrame, and this needs at least one key.
            datas.rounds.SetValue(createFirstData(
                datas.rounds[1].frame,
                oneBpmTime), 0);

            // offsetTime is three frames and firstTime two: 0.375 s and 0.25 s at 120 bpm.
            datas.offsetTime = oneBpmTime * 3;
            datas.firstTime = oneBpmTime * 2;
            datas.theEndTime = datas.rounds[datas.rounds.Length - 1].missTime + (oneBpmTime * 3);

            OSUNormalKeyData lastData = datas.rounds[datas.rounds.Length - 1];
            if (lastData.type == OSUKeyType.DOUBLE_LONG || lastData.type == OSUKeyType.Normal_LONG)
            {
                createSubmmitData(
                lastData.frame + lastData.bpm_4x4,
                datas,
                keys.Count
            );
            }
            else
            {
                createSubmmitData(
                    lastData.frame,
                    datas,
                    keys.Count
                );
            }

            // Angles are computed last, on the complete array, because each key looks at its
            // successor.
            checkNextKeyPosData(datas);

            return datas;
        }
        catch (Exception e) { GamePlayManager.instance.addLoadError("OSU.ParserToSever Exception: " + e.Message); }

        return null;
    }

    /// <summary>
    /// Maps a server KeyInfo to OSUKeyState: KI_Perfect, KI_Great and KI_Good map to the states of
    /// the same name, KI_Miss to NONE, and any other value to MISS.
    /// </summary>
    private OSUKeyState convertToLocalPerfect(KeyInfo key)
    {
        OSUKeyState state = OSUKeyState.MISS;

        switch (key)
        {
            case KeyInfo.KI_Perfect:
                state = OSUKeyState.PERFECT;
                break;

            case KeyInfo.KI_Great:
                state = OSUKeyState.GREAT;
                break;

            case KeyInfo.KI_Good:
                state = OSUKeyState.GOOD;
                break;

            case KeyInfo.KI_Miss:
                state = OSUKeyState.NONE;
                break;
        }

        return state;
    }
}
