using UnityEngine;

/// <summary>
/// The 4-key note play type. Its notes judge themselves (NoteCheck4Key: Perfect/Great/Good/Miss
/// windows around each note's check time); the manager holds what the note UI reads: auto-hit,
/// where the last hit was, and the combo and result events. The tree holds no chart reader or
/// spawner for these notes, so StartGame places none.
/// </summary>
public class Note4KeyManager : BasePlayTypeManager<Note4KeyManager>
{
    public bool autoHit;
    public Vector3 currentHitPos;
    public override void LoadGame(GameInfo game)
    {
    }

    public override void StartGame()
    {
        Note4Key.ResetCheckIndex();
    }

    public override void StopGame()
    {
    }

    public override string UIName
    {
        get { return string.Empty; }
    }

    public override string HumanName
    {
        get { return LanguageManager.Get("NoteMode"); }
    }

    public override int GetComboEffectId(int combo)
    {
        return -1;
    }
}
