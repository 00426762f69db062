using System.Collections;
using System.Collections.Generic;
using RALSAVO;
using UnityEngine;

/// <summary>
/// The 4-key note play type. A note a key of the server's round goals (a round is 8 beats of 8
/// steps, as the drum mode counts them, from the song's first accent) is placed on its lane of the
/// notes root three beats before its hit and judges itself (NoteCheck4Key: Perfect/Great/Good/Miss
/// windows around its check time); the manager scores and counts the combo as the note modes do,
/// and sends a round on as RoundEnd once all its notes are judged. It also holds what the note UI
/// reads: auto-hit and where the last hit was. The round goals give no hold length, so no long note
/// is placed.
/// </summary>
public class Note4KeyManager : BasePlayTypeManager<Note4KeyManager>
{
    public const string ms_PanelName = "UI/NoteUI";
    public string NotesRootFile = "Game4Key_Root";
    public string NoteTemplateFile = "Game4Key_Note";
    public bool autoHit;
    public Vector3 currentHitPos;

    class NoteKey
    {
        public Key4.KeyValue key;
        public int serverKey;
        public int round;
        public float hitTime;
        public CheckType result = CheckType.None;
    }

    List<NoteKey> keys = new List<NoteKey>();
    float beatTime;
    int combo;
    int score;
    GameObject notesRoot;
    Task placeTask;

    public override void LoadGame(GameInfo game)
    {
        keys.Clear();
        if (game == null || game.round == null)
            return;
        SongInfo song = MusicInfoManager.instance.GetSongInfo(game.nSongID);
        if (song == null)
            return;
        beatTime = 60000f / song.bpm;
        int roundSteps = TaikoWayManager.RoundCount * TaikoWayManager.BitCount;
        for (int round = 0; round < game.round.Count; round++)
        {
            foreach (KeyGoal goal in game.round[round].arrKeyList)
            {
                Key4.KeyValue key = (Key4.KeyValue)(goal.nKeyInfo & 0xf);
                if (NotePos4Key.GetKeyPosBy(key) == Key4.KeyPos.enmKeyPosCount)
                    continue;
                NoteKey note = new NoteKey();
                note.key = key;
                note.serverKey = goal.nKeyInfo;
                note.round = round;
                note.hitTime = song.firstaccent + (round * roundSteps + goal.nPos % roundSteps) * beatTime / TaikoWayManager.BitCount;
                keys.Add(note);
            }
        }
    }

    public override void StartGame()
    {
        Note4Key.ResetCheckIndex();
        combo = 0;
        score = 0;
        notesRoot = Instantiate(Resources.Load(NotesRootFile)) as GameObject;
        notesRoot.name = "NotesRoot";
        ReadyGoAction();
        placeTask = new Task(PlaceNotes());
    }

    /// <summary>Each note starts three beats before its hit, on the music clock.</summary>
    IEnumerator PlaceNotes()
    {
        GameObject template = Resources.Load(NoteTemplateFile) as GameObject;
        NotePos4Key lanes = notesRoot.GetComponentInChildren<NotePos4Key>();
        Camera notesCamera = notesRoot.GetComponentInChildren<Camera>();
        float lead = beatTime * 3;
        foreach (NoteKey key in keys)
        {
            while (MusicTime.time * 1000 < key.hitTime - lead)
                yield return null;
            GameObject go = Instantiate(template) as GameObject;
            go.transform.SetParent(notesRoot.transform, false);
            Note4Key note = go.GetComponent<Note4Key>();
            NoteCheck4Key check = go.GetComponent<NoteCheck4Key>();
            check.notesCamera = notesCamera;
            check.autoHit = autoHit;
            bool left = key.key == Key4.KeyValue.enmKeyValue_L || key.key == Key4.KeyValue.enmKeyValue_L1 || key.key == Key4.KeyValue.enmKeyValue_D;
            note.keyPos = NotePos4Key.GetKeyPosBy(key.key);
            note.SetType(key.key);
            note.SetTotalTime(lead + beatTime);
            note.SetTrackTotalTime(lead);
            note.SetTrack(left ? lanes.GetPos_Left_Start() : lanes.GetPos_Right_Start(), left ? lanes.GetPos_Left_Auxiliary() : lanes.GetPos_Right_Auxiliary());
            note.SetPos(lanes.GetPos_End(note.keyPos));
            note.SetCheckTarget(lanes.Keys[(int)note.keyPos]);
            NoteKey judged = key;
            note.OnHitNote += (pos, type) => HitNote(judged, lanes.GetPos_End(pos), type);
            note.Play();
        }
    }

    void HitNote(NoteKey key, Vector3 pos, CheckType type)
    {
        key.result = type;
        currentHitPos = pos;
        int add = type == CheckType.Perfect ? 1000 : type == CheckType.Great ? 500 : type == CheckType.Good ? 100 : 0;
        score += add;
        combo = type == CheckType.Miss ? 0 : combo + 1;
        PlayerResultAction(type, add);
        if (add > 0)
            ScoreChangeAction(score);
        ComboChangeAction(combo);

        List<NoteKey> round = keys.FindAll(k => k.round == key.round);
        if (round.Exists(k => k.result == CheckType.None))
            return;
        RoundResult result = new RoundResult();
        result.index = (uint)key.round;
        result.results = round.ConvertAll(k =>
        {
            KeyResult kr = new KeyResult();
            kr.key = (KeyInfo)k.serverKey;
            kr.result = k.result == CheckType.Perfect ? KeyInfo.PERFECT : k.result == CheckType.Great ? KeyInfo.GREAT
                : k.result == CheckType.Good ? KeyInfo.GOOD : KeyInfo.MISS;
            kr.combo = 1;
            return kr;
        }).ToArray();
        RoundEndAction(result);
    }

    public override void StopGame()
    {
        if (placeTask != null)
            placeTask.Stop();
        placeTask = null;
        if (notesRoot != null)
            Destroy(notesRoot);
        notesRoot = null;
    }

    public override string UIName
    {
        get { return ms_PanelName; }
    }

    public override string HumanName
    {
        get { return LanguageManager.Get("NoteMode"); }
    }

    /// <summary>
    /// The dancer's combo effect by the combo's tier, as the ring mode picks it: 30 and up effect
    /// 5, 20 effect 4, 10 effect 3, below that none (-1).
    /// </summary>
    public override int GetComboEffectId(int combo)
    {
        return combo >= 30 ? 5 : combo >= 20 ? 4 : combo >= 10 ? 3 : -1;
    }
}
