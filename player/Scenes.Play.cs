// The start's part of Unity's assets: the prefabs of the play modes, their play panels and the
// settlement, and the placeholder art a song is played with: the avatar bundles every actor is
// built from, the dancers' combo effects and a silent clip for each song (a part of Scenes).
using System.IO;
using UnityEngine;

public static partial class Scenes
{
    static void RegisterPlayPanels()
    {
        RegisterAvatarBundles();
        RegisterSongClips();
        PanelClass<TaikoBelroRa>(UIPath.TaikoBelroraPanel);

        // The mode's play panel: the restart count-down, the song caption and the score list, a
        // row a player; the versus panels have a list a team.
        LayOut<NormalGamePlayPanel>(go =>
        {
            Bind(go.GetComponent<GamePlayPanel>().musicUI);
            Add<UISprite>(go, "ReStartPanel/Sprite");
            ScoreRows(Add<UIGrid>(go, "ScoreList").gameObject);
            Shows(go);
        });
        LayOut<PKGamePlayPanel>(go => VersusPanel(go, go.GetComponent<PKGamePlayPanel>().redScoreList, go.GetComponent<PKGamePlayPanel>().blueScoreList));
        LayOut<TeamGamePlayPanel>(go => VersusPanel(go, go.GetComponent<TeamGamePlayPanel>().redScoreList, go.GetComponent<TeamGamePlayPanel>().blueScoreList));
        LayOut<SuviveGamePlayPanel>(go =>
        {
            SuviveGamePlayPanel panel = go.GetComponent<SuviveGamePlayPanel>();
            VersusPanel(go, panel.redScoreList, panel.blueScoreList);
            Add<EffectTrigger>(go, "redProgress", "blueProgress");
        });
        LayOut<TourGamePlayPanel>(go => VersusPanel(go, Add<UIGrid>(go, "ScoreList"), null));
        // The dancers' head texts: the shared row, the guild's name, the key result and the rank's
        // expression (sprites with their tweens).
        LayOut<DanceHeadTextPanel>(go =>
        {
            s_layOuts[typeof(HeadTextPanel)](go);
            GameObject row = go.GetComponent<HeadTextPanel>().HeadTextTemp;
            Add<UILabel>(row, "GuildLabel");
            Add<UIPlayTween>(row, "Result", "expressbg", "expresspic");
            Add<UISprite>(row, "Result", "expressbg", "expresspic");
        });

        // The drum panel: its box with the labels, the key bar and the judgement container, the
        // combo widgets, the show-time camera, and its key templates (a short key is a sprite; a
        // long key has a normal and a coloured bar, an end point and the key sprite).
        LayOut<TaikoBelroRa>(go =>
        {
            TaikoBelroRa panel = go.GetComponent<TaikoBelroRa>();
            Add<UILabel>(go, "Box/Label", "Box/TimeLabel");
            Child(go, "Box/bar/keyContainer");
            Child(go, "Box/juddeUIContainer");
            Child(go, "CountDown");
            Child(go, "ComboBox");
            Add<UIPlayTween>(go, "Combo", "ComboNum");
            Add<Camera>(go, "UICamera");
            Add<UIPlayTween>(panel.comboDouble.gameObject);
            Add<UISprite>(panel.KeyUI);
            Add<UIPlayTween>(panel.KeyUI);
            Add<UISprite>(panel.PressKeyUI, "Normal/PressBar", "Normal/Point", "Color/PressBar", "Sprite");
            Add<UIPanel>(panel.PressKeyUI, "Color");
            Add<UISprite>(panel.PrefectUI);
            Add<UIPlayTween>(panel.PrefectUI);
        });

        // The arrow panel: the keys' bar, the running ball with its run and run-to-the-end tweens
        // (the guide's: a normal run of 2.4 s and the slowed run of 7.2 s to the end; each one's end
        // runs its handler), the judgement, the key template (a widget with its background sprite) and the effect
        // templates of its pools.
        LayOut<AuNewBelroraPanel>(go =>
        {
            AuNewBelroraPanel panel = go.GetComponent<AuNewBelroraPanel>();
            Add<UISprite>(panel.resultUI, "resultPX", "result");
            Add<UILabel>(panel.resultUI, "resultPX/value");
            Add<UIPlayTween>(panel.resultUI);
            Add<UIPlayTween>(panel.showBall);
            Add<UIPlayTween>(panel.runningContainer);
            Add<UIPlayTween>(panel.levelValue.gameObject);
            Add<InteractController>(panel.main_ui);
            string[] runEnds = { "OnRunningBallFinished", "OnRunningBallToEndFinished" };
            for (int group = 0; group < 2; group++)
            {
                UIPlayTween run = panel.runningBall.AddComponent<UIPlayTween>();
                run.tweenGroup = group;
                run.onFinished.Add(new EventDelegate(panel, runEnds[group]));
                TweenPosition move = panel.runningBall.AddComponent<TweenPosition>();
                move.tweenGroup = group;
                move.duration = group == 0 ? 2.4f : 7.2f;
                move.enabled = false;
            }
            Add<TweenAlpha>(panel.keyArea);
            Add<TweenAlpha>(panel.hitLeft);
            Add<MissEffect>(panel.keyContainer);
            Add<UISprite>(panel.KeyUI);
            Add<UIPlayTween>(panel.KeyUI);
            Add<UISprite>(panel.KeyUI, "auKeyBg");
            Templates(go, panel.allPrefabs, "allPrefabs");
            Templates(go, panel.keySuccessParticlePrefabs, "keySuccessParticlePrefabs");
        });

        // The ring panel: its UI camera (orthographic, a unit a pixel), the combo widgets' tweens,
        // the judgement (a sprite with its tween) and the ring template, hidden (its collider that
        // a touch hits, its key sprite with the pulse, the shrinking zoom, the hand arrow).
        LayOut<OSUViewer>(go =>
        {
            OSUViewer panel = go.GetComponent<OSUViewer>();
            panel.theCamera.orthographic = true;
            panel.theCamera.orthographicSize = Screen.height / 2;
            panel.theCamera.nearClipPlane = -10f;
            panel.key.AddComponent<BoxCollider>().size = new Vector3(100f, 100f, 1f);
            panel.key.SetActive(false);
            Add<UIPlayTween>(panel.comboTag.gameObject);
            Add<UIPlayTween>(panel.comboRoot);
            Add<UISprite>(panel.result);
            Add<UIPlayTween>(panel.result);
            Add<UISprite>(panel.key);
            Add<UISprite>(panel.key, "keyui", "zoom", "handArrow");
            Add<UIPlayTween>(panel.key, "keyui");
            Add<TweenScale>(panel.key, "keyui");
        });

        // The 4-key notes' scene, which the note mode instantiates: the notes' camera (orthographic,
        // a unit a pixel), the two tracks' starts and bends, and the hit target of each key position
        // (NotePos4Key.Keys, a box on the Notes layer that a touch hits); the note template: the
        // note's track with its mesh and its hint effect. The note UI: its count-down, combo
        // digits, auto button, camera and judgement template (a sprite with its tween).
        PlayerLoop.RegisterPrefab("Game4Key_Root", () =>
        {
            GameObject root = new GameObject("NotesRoot");
            Camera camera = Add<Camera>(root, "Camera");
            camera.orthographic = true;
            camera.orthographicSize = Screen.height / 2;
            camera.nearClipPlane = -10f;
            NotePos4Key lanes = root.AddComponent<NotePos4Key>();
            lanes.leftStart = At(root, "leftStart", -200, 400);
            lanes.rightStart = At(root, "rightStart", 200, 400);
            lanes.left = At(root, "left", -400, 100);
            lanes.right = At(root, "right", 400, 100);
            for (int i = 0; i < lanes.Keys.Length; i++)
            {
                lanes.Keys[i] = At(root, "Keys/" + (Key4.KeyPos)i, -525 + 150 * i, -250);
                lanes.Keys[i].gameObject.AddComponent<BoxCollider>().size = new Vector3(100f, 100f, 1f);
                lanes.Keys[i].gameObject.layer = LayerMask.NameToLayer("Notes");
            }
            return root;
        });
        PlayerLoop.RegisterPrefab("Game4Key_Note", () =>
        {
            GameObject go = new GameObject("Note4Key");
            Note4Key note = go.AddComponent<Note4Key>(); // with its mesh and check (RequireComponent)
            note.track = Add<NoteTrack4Key>(go, "track");
            note.hintEffect = Add<NoteHintEffect4Key>(go, "hintEffect");
            Add<NoteMesh4Key>(go).trackGo = note.track.gameObject;
            foreach (GameObject part in new[] { note.track.gameObject, note.hintEffect.gameObject })
                part.AddComponent<MeshRenderer>().sharedMaterial = new Material(Shader.Find("Diffuse"));
            return go;
        });
        LayOut<NoteUI>(go =>
        {
            Add<UISprite>(go, "CountDown");
            Add<UIPlayTween>(go, "CountDown", "ComboBox/Combo", "ComboBox/ComboNum");
            for (int i = 0; i < 4; i++)
                Add<UISprite>(go, "ComboBox/ComboNum/Number" + i);
            Add<UILabel>(go, "AutoButton/Label");
            Add<Camera>(go, "Camera");
            Add<UISprite>(go.GetComponent<NoteUI>().ResultTemp, "Sprite");
            Add<UIPlayTween>(go.GetComponent<NoteUI>().ResultTemp);
        });

        // The versus loading: the player card template (its own widgets, a skill slot with its
        // icon) and the loading bar template (its progress sprite and value label).
        LayOut<PKGameLoading2Panel>(go =>
        {
            PKGameLoading2Panel panel = go.GetComponent<PKGameLoading2Panel>();
            RoleShortObject card = Add<RoleShortObject>(panel.m_RolePrefab);
            Bind(card);
            Add<UISprite>(card.skillPrefab);
            Add<UITexture>(card.skillPrefab, "icon");
            Add<UISprite>(panel.m_LoadingPrefab, "progress");
            Add<UILabel>(panel.m_LoadingPrefab, "value");
        });

        // The result: the song, mode and score widgets, a row a player in its List (name, score,
        // grade, rank and key counts), the rewards' labels in their grid and the result banner.
        LayOut<SettlementPanel>(go =>
        {
            GameObject list = Child(go, "List");
            for (int i = 0; i < 4; i++)
            {
                GameObject row = Child(list, i.ToString());
                Add<UISprite>(row, "bg", "result", "rank");
                Child(row, "me");
                Add<UILabel>(row, "name", "exp", "perfectLabel", "greatLabel", "goodLabel", "missLabel", "comboText", "comboLabel");
            }
            foreach (string reward in new[] { "GCoinLabel", "DanceLabel", "expLabel" })
                Add<ScoreLabel>(go, "ScoreBg/rewards/" + reward + "Row/value/" + reward);
            Add<UIGrid>(go, "ScoreBg/rewards");
            Child(go, "expBox");
            Shows(go);
        });
    }

    // The child at path placed at x, y.
    static Transform At(GameObject parent, string path, float x, float y)
    {
        Transform t = Child(parent, path).transform;
        t.localPosition = new Vector3(x, y, 0f);
        return t;
    }

    // The rows of a score list: the player's name, photo, rank, score and first-place mark.
    static void ScoreRows(GameObject list)
    {
        for (int i = 0; i < 4; i++)
        {
            GameObject row = Child(list, i.ToString());
            Add<UILabel>(row, "RoleName");
            Add<UITexture>(row, "RoleIcon");
            Add<UISprite>(row, "Rank");
            Add<ScoreLabel>(row, "Score");
            Child(row, "First");
        }
    }

    // A versus panel: the rows of each team's list (two players a team), a row's team background
    // and mana bar.
    static void VersusPanel(GameObject go, UIGrid red, UIGrid blue)
    {
        foreach (UIGrid list in new[] { red, blue })
        {
            if (list == null) continue;
            ScoreRows(list.gameObject);
            foreach (Transform row in list.transform)
            {
                Add<UISprite>(row.gameObject, "bg");
                Add<SmoothProgressBar>(row.gameObject, "Mana");
            }
        }
        Shows(go);
    }

    // Each ScoreLabel counts on the label of its object, each SmoothProgressBar fills the progress
    // bar of its object.
    static void Shows(GameObject go)
    {
        foreach (ScoreLabel label in go.GetComponentsInChildren<ScoreLabel>(true))
            Add<UILabel>(label.gameObject);
        foreach (SmoothProgressBar bar in go.GetComponentsInChildren<SmoothProgressBar>(true))
            Add<UIProgressBar>(bar.gameObject);
    }

    // The prefabs of an array field, children named like the field with their index.
    static void Templates(GameObject go, GameObject[] templates, string field)
    {
        for (int i = 0; i < templates.Length; i++)
            templates[i] = Child(go, field + i);
    }

    static T Add<T>(GameObject go) where T : Component
    {
        return go.GetComponent<T>() ?? go.AddComponent<T>();
    }

    // The bones of the biped that actors, their shadows and their decorations hang on.
    static readonly string[] s_bones =
    {
        "Bip01/Bip01 Pelvis/Bip01 Spine/Bip01 Spine2/Bip01 Head",
        "Bip01/Bip01 Pelvis/Bip01 Spine/Bip01 Spine2/Bip01 L Clavicle/Bip01 L Hand",
        "Bip01/Bip01 Pelvis/Bip01 Spine/Bip01 Spine2/Bip01 R Clavicle/Bip01 R Hand",
        "Bip01/Bip01 Pelvis/Bip01 L Foot", "Bip01/Bip01 Pelvis/Bip01 R Foot",
    };

    // The avatar bundles AvatarLoader loads at start (avatar/<name>.ab, installed with the package):
    // the bodies with their bones, the faces with their skinned mesh, and the shadows with the
    // children that follow the body's bones.
    static void RegisterAvatarBundles()
    {
        foreach (string body in new[] { AvatarTool.DefaultMale, AvatarTool.DefaultFemale })
            AvatarBundle(body, go =>
            {
                foreach (string bone in s_bones) Child(go, bone);
                // What a tap on the dancer hits: a box of its height, whose Overlord's host is the body.
                BoxCollider pick = Add<BoxCollider>(go, "Pick");
                pick.center = new Vector3(0f, 0.9f, 0f);
                pick.size = new Vector3(0.6f, 1.8f, 0.6f);
                pick.gameObject.AddComponent<Overlord>().Host = go.transform;
            });
        foreach (string face in new[] { AvatarTool.DefaultMaleFace, AvatarTool.DefaultFemaleFace, AvatarTool.DefaultMaleFaceLow, AvatarTool.DefaultFemaleFaceLow })
            AvatarBundle(face, go => Add<SkinnedMeshRenderer>(go, "face").material = new Material(Shader.Find("Diffuse")));
        AvatarBundle(AvatarTool.SimpleShadowName, go => Add<FollowObject>(go, "Shadow"));
        AvatarBundle(AvatarTool.BlobShadowName, go => Add<FollowObject>(go, "Shadow", "Shadow L", "Shadow R"));
        AvatarBundle(AvatarTool.FakeBlobShadowName, go =>
        {
            Add<FollowObject>(go, "Shadow");
            Add<FootShadowController>(go, "Shadow L", "Shadow R");
        });
        AvatarBundle(AvatarTool.CrossShadowName, go => Add<FootShadowController>(go, "Shadow L", "Shadow R"));
        // The effects of effects.xml (a dancer's combo effects, an action card's, the PK loading's
        // dancers, the lovers' on a lover's page), each in its bundle (effect/<name>.ab): a blank
        // Effect, with no script and no assets.
        foreach (string effect in new[] { "combo1", "combo2", "combo3", "action1", "pkBlue", "pkRed", "lovers" })
            Bundle(PathSetting.EffectPath + effect, go => { Effect blank = go.AddComponent<Effect>(); blank.luatext = new TextAsset(); blank.objs = new Object[0]; });
    }

    static void AvatarBundle(string name, System.Action<GameObject> layOut)
    {
        Bundle(PathSetting.AvatarPath + name, layOut);
    }

    static void Bundle(string path, System.Action<GameObject> layOut)
    {
        string name = Path.GetFileName(path), file = PathSetting.ConvertToAssetBundleName(path);
        s_packageFiles.Add(new VersionFileData { file = file, fileLocalType = FileLocationType.StreamingAssets });
        PlayerLoop.RegisterPrefab(Path.GetFileName(file) + "/" + name, () =>
        {
            GameObject go = new GameObject(name);
            layOut(go);
            return go;
        });
    }

    // Each song's music bundle of the custom assets (customassets/assets/customassets/sound/music/
    // <file>.ab, copied from the package to the data folder) holds a silent clip as long as the
    // song; the custom assets' manifest lists the custom bundles the package installs.
    static void RegisterSongClips()
    {
        string folder = ("assets/customassets/" + AudioManager.MusicPath).ToLower();
        string shipped = Path.Combine(Application.streamingAssetsPath, "Android/customassets", folder);
        string[] files = Directory.Exists(shipped) ? Directory.GetFiles(shipped, "*.ab") : new string[0];
        foreach (string file in files)
        {
            string song = Path.GetFileNameWithoutExtension(file);
            CustomAsset(folder + song + ".ab", song, () => SilentClip(song));
        }
    }

    static AudioClip SilentClip(string fileName)
    {
        const int frequency = 44100;
        foreach (MusicTableReader.TInfo song in Singleton<MusicTableReader>.instance.datas.Values)
            if (song.fileName == fileName)
                return AudioClip.Create(fileName, song.duration * frequency, 1, frequency, false);
        return null;
    }
}
