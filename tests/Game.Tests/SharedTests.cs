using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

// The shared client classes, through the game's own callers.
public class SharedTests
{
    public class TextureListener : MonoBehaviour
    {
        public List<string> loaded = new List<string>();
        public void OnLoaded(string name) { loaded.Add(name); }
    }

    [Fact]
    public void LoadedTextureIsAnnouncedToLiveListenersAndNotToDestroyedOnes()
    {
        TextureLoader loader = SingletonMonoBehaviour<TextureLoader>.instance;
        TextureListener live = new GameObject("live").AddComponent<TextureListener>();
        TextureListener gone = new GameObject("gone").AddComponent<TextureListener>();
        WeakAction.Add<string>(loader.AssetLoaded, live.OnLoaded);
        WeakAction.Add<string>(loader.AssetLoaded, gone.OnLoaded);
        UnityEngine.Object.Destroy(gone.gameObject);
        PlayerLoop.RunFrame(0.02f);

        // What TextureLoader.AddAsset does once a texture is in (its own path needs a bundle manifest).
        WeakAction.Execute<string>(loader.AssetLoaded, "Icon/photo/0");

        Assert.Equal(new[] { "Icon/photo/0" }, live.loaded);
        Assert.Empty(gone.loaded);
        Assert.DoesNotContain((Action<string>)gone.OnLoaded, loader.AssetLoaded);
        WeakAction.Remove<string>(loader.AssetLoaded, live.OnLoaded);
    }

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
        PlayerLoop.RunFrame(0.1f);
        PlayerLoop.RunFrame(0.1f);
        Assert.True(hint.IsRunning());
        Assert.True(go.transform.localScale.x > 0f);

        hint.Stop();
        go.transform.localScale = new Vector3(7f, 7f, 7f);
        PlayerLoop.RunFrame(0.1f);
        PlayerLoop.RunFrame(0.1f);
        Assert.False(hint.IsRunning());
        Assert.Equal(7f, go.transform.localScale.x);
    }

    [Fact]
    public void BirthdayIsKeptAsUnixSecondsAndGivesTheSign()
    {
        PlayerPrivateInfo info = new PlayerPrivateInfo();
        info.privateInfo = new RALSAVO.RolePrivateInfo();
        DateTime birthday = new DateTime(1990, 3, 21, 0, 0, 0, DateTimeKind.Local);

        info.BirthDay = birthday;

        Assert.Equal((int)(birthday.ToUniversalTime() - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds, info.privateInfo.nBirthday);
        Assert.Equal(birthday, info.BirthDay);
        Assert.Equal("白羊座", info.constellation);
        info.BirthDayTick = info.privateInfo.nBirthday;
        Assert.Equal(birthday, info.BirthDay);
    }
}
