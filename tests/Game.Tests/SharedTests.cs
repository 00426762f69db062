/*
 * Plays a zooming note hint for two frames, stops it, then checks that later frames leave its
 * object's scale alone.
 */
using UnityEngine;
using Xunit;

// The shared client classes, through the game's own callers.
public class SharedTests
{
    [Fact]
    public void StoppedNoteHintNoLongerScales()
    {
        GameObject go = new GameObject("hint");
        go.AddComponent<MeshRenderer>();
        NoteHintEffect4Key hint = go.AddComponent<NoteHintEffect4Key>();
        PlayerLoop.RunFrame(0.02f);
        hint.SetTotalTime(1f);
        hint.ZoomIn = true;

        hint.Play();
        // Two 0.1-second frames stay inside the 1-second total time, so the hint should still be
        // running.
        PlayerLoop.RunFrame(0.1f);
        PlayerLoop.RunFrame(0.1f);
        Assert.True(hint.IsRunning());
        Assert.True(go.transform.localScale.x > 0f);

        hint.Stop();
        // A scale of 7 set after Stop would change if the stopped hint kept scaling its object on
        // later frames.
        go.transform.localScale = new Vector3(7f, 7f, 7f);
        PlayerLoop.RunFrame(0.1f);
        PlayerLoop.RunFrame(0.1f);
        Assert.False(hint.IsRunning());
        Assert.Equal(7f, go.transform.localScale.x);
    }
}
