// The start's stand-in for the device's screen and touch: the player reads a user's lines from the
// console and hands them to the game as its input would, one a frame; nothing is drawn, so `look`
// prints what a panel shows. Panels are named by their UIPath (e.g. UI/WorldMapPanel), widgets by
// their path under the panel (a shown widget before a hidden one of that path).
//   look                      the open panels
//   look <panel>              the panel's active widgets: labels with their text (a rich text's a line each), buttons, toggles, sliders, inputs
//   click <panel> <widget>    a click on the widget, selected first as a touch selects it (NGUI's OnSelect,
//                             OnClick); the widget is the rest of the line
//   type <panel> <widget> = <text>   the text typed into the widget's input (none after =: emptied)
//   drag <panel> <widget> <dx> <dy>  a drag by dx, dy pixels on the widget (OnPress, OnDragStart, OnDrag, OnDragEnd)
//   tap <building>            a tap on a building of the world map's 3D scene (WorldMapView.BuildingType)
//   tap <name>                elsewhere, a tap on what the main camera shows: a dancer by its role's name,
//                             else an object of the scene by its name (a seat)
//   key <KeyCode>             a key pressed for a frame (LeftArrow, RightArrow: the drums; Escape: the back key)
//   quit
using System;
using System.Collections.Concurrent;
using System.Text;
using UnityEngine;

public class ScreenConsole : MonoBehaviour
{
    static readonly ConcurrentQueue<string> s_lines = new ConcurrentQueue<string>();

    // Reads the console's lines on a thread of their own, for the object made here to carry out.
    public static void Open()
    {
        GameObject go = new GameObject("ScreenConsole");
        DontDestroyOnLoad(go);
        go.AddComponent<ScreenConsole>();
        new System.Threading.Thread(() =>
        {
            string line;
            while ((line = Console.In.ReadLine()) != null) s_lines.Enqueue(line);
        }) { IsBackground = true }.Start();
    }

    int m_Tapping;

    void Update()
    {
        // A tap is pressed for one frame, then let go.
        if (m_Tapping > 0 && --m_Tapping == 0) PlayerLoop.ReleasePointer();
        if (m_Tapping > 0 || !s_lines.TryDequeue(out string line)) return;
        string[] words = line.Trim().Split(new[] { ' ' }, 3, StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0) return;
        try
        {
            Console.WriteLine("> " + Run(words));
        }
        catch (Exception e)
        {
            Console.WriteLine("> " + (e is ArgumentException ? e.Message : (e.InnerException ?? e).ToString()));
        }
    }

    string Run(string[] words)
    {
        switch (words[0])
        {
            case "look":
                return words.Length == 1 ? OpenPanels() : Widgets(Panel(words[1]));
            case "click":
                // A touch selects what it presses (OnSelect), then clicks it.
                GameObject clicked = Widget(words);
                UICamera.selectedObject = clicked;
                clicked.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
                return "clicked " + words[2];
            case "type":
                // The line is trimmed: "= " at its end is an empty text.
                int eq = words.Length > 2 ? (words[2] + " ").IndexOf(" = ") : -1;
                if (eq < 0) throw new ArgumentException("type <panel> <widget> = <text>");
                string text = words[2].Substring(Math.Min(eq + 3, words[2].Length));
                words[2] = words[2].Substring(0, eq);
                UIInput input = Widget(words).GetComponent<UIInput>();
                if (input == null) throw new ArgumentException("no input " + words[2]);
                input.value = text;
                return "typed into " + words[2];
            case "drag":
                string[] d = words.Length > 2 ? words[2].Split(' ') : new string[0];
                if (d.Length < 3) throw new ArgumentException("drag <panel> <widget> <dx> <dy>");
                words[2] = string.Join(" ", d, 0, d.Length - 2);
                Drag(Widget(words), new Vector2(float.Parse(d[d.Length - 2]), float.Parse(d[d.Length - 1])));
                return "dragged " + words[2];
            case "tap":
                WorldMapView map = SingletonMonoBehaviour<RalsavoSceneManager>.instance.GetGameSceneComponet<WorldMapView>();
                Camera camera = map != null ? map.ViewCamera : SingletonBehaviour<CameraManager>.instance.MainCamera;
                GameObject tapped = map != null ? map.GetBuildingID((WorldMapView.BuildingType)Enum.Parse(typeof(WorldMapView.BuildingType), words[1])).gameObject : SceneObject(words[1]);
                BoxCollider box = tapped.GetComponentInChildren<BoxCollider>();
                PlayerLoop.PressPointer(camera.WorldToScreenPoint(box.transform.TransformPoint(box.center)));
                m_Tapping = 1;
                return "tapped " + words[1];
            case "key":
                PlayerLoop.PressKey((KeyCode)Enum.Parse(typeof(KeyCode), words[1]));
                return "pressed " + words[1];
            case "quit":
                Application.Quit();
                return "bye";
        }
        return "look | look <panel> | click <panel> <widget> | type <panel> <widget> = <text> | drag <panel> <widget> <dx> <dy> | tap <building or name> | key <KeyCode> | quit";
    }

    // A drag as NGUI hands it to the widget: pressed, moved by delta (the current touch's), let go.
    public static void Drag(GameObject widget, Vector2 delta)
    {
        UICamera.currentTouch = new UICamera.MouseOrTouch { delta = delta, current = widget, dragged = widget, dragStarted = true };
        widget.SendMessage("OnPress", true, SendMessageOptions.DontRequireReceiver);
        widget.SendMessage("OnDragStart", SendMessageOptions.DontRequireReceiver);
        widget.SendMessage("OnDrag", delta, SendMessageOptions.DontRequireReceiver);
        widget.SendMessage("OnDragEnd", SendMessageOptions.DontRequireReceiver);
        widget.SendMessage("OnPress", false, SendMessageOptions.DontRequireReceiver);
        UICamera.currentTouch = null;
    }

    // What the room's camera shows by name: a dancer by its role's name, else an object of the scene.
    static GameObject SceneObject(string name)
    {
        StageManager stage = SingletonMonoBehaviour<StageManager>.instance;
        RoleManager roles = SingletonMonoBehaviour<RoleManager>.instance;
        foreach (var dancer in stage.AllPlayers)
        {
            long roleId = stage.GetRoleIdByPlayer(dancer);
            PlayerPublicInfo info = roleId == roles.RoleId ? roles.myPlayerData.publicInfo : roles.GetRoleInfoInCache(roleId);
            if (info != null && info.Nick == name) return dancer.gameObject;
        }
        GameObject scene = SingletonMonoBehaviour<RalsavoSceneManager>.instance.GetGameScene();
        foreach (Transform t in scene == null ? new Transform[0] : scene.GetComponentsInChildren<Transform>())
            if (t.name == name) return t.gameObject;
        throw new ArgumentException("no dancer or scene object " + name);
    }

    static Transform UIRoot()
    {
        return SingletonBehaviour<UIManager>.instance.root2d.transform;
    }

    static string OpenPanels()
    {
        StringBuilder text = new StringBuilder("open panels:");
        foreach (Transform panel in UIRoot())
            if (panel.gameObject.activeSelf && panel.GetComponent<BasePanel>() != null) text.Append(' ').Append(panel.name.Replace('.', '/'));
        return text.ToString();
    }

    static Transform Panel(string name)
    {
        Transform panel = UIRoot().Find(name.Replace('/', '.'));
        if (panel == null) throw new ArgumentException("no panel " + name);
        return panel;
    }

    static GameObject Widget(string[] words)
    {
        if (words.Length < 3) throw new ArgumentException("which widget?");
        Transform widget = Panel(words[1]);
        // As the screen shows it: at each step a shown child of the name before a hidden one (a
        // list's hidden rows may share a shown row's name).
        foreach (string name in words[2].Split('/'))
        {
            Transform next = null;
            foreach (Transform child in widget)
                if (child.name == name && (next == null || !next.gameObject.activeSelf)) next = child;
            if (next == null) throw new ArgumentException("no widget " + words[2]);
            widget = next;
        }
        return widget.gameObject;
    }

    static string Widgets(Transform panel)
    {
        StringBuilder text = new StringBuilder(panel.name.Replace('.', '/'));
        Widgets(panel, "", text);
        return text.ToString();
    }

    static void Widgets(Transform t, string path, StringBuilder text)
    {
        foreach (Transform child in t)
        {
            if (!child.gameObject.activeSelf) continue;
            string childPath = path + child.name;
            UILabel label = child.GetComponent<UILabel>();
            UIRichTextAdvanced rich = child.GetComponent<UIRichTextAdvanced>();
            if (label != null) text.Append("\n  ").Append(childPath).Append(": \"").Append(label.text).Append('"');
            else if (rich != null)
                foreach (RichTextFormat.TextLineInfo line in rich.content.lines)
                    text.Append("\n  ").Append(childPath).Append(": \"").Append(Words(line).Trim()).Append('"');
            else if (child.GetComponent<UIInput>() != null) text.Append("\n  ").Append(childPath).Append(" [input]");
            else if (child.GetComponent<UIToggle>() != null) text.Append("\n  ").Append(childPath).Append(child.GetComponent<UIToggle>().value ? " [on]" : " [off]");
            else if (child.GetComponent<UISlider>() != null) text.Append("\n  ").Append(childPath).Append(" [").Append(child.GetComponent<UISlider>().value.ToString("0.00")).Append(']');
            else if (child.GetComponent<UIButton>() != null || child.GetComponent<UIEventListener>() != null) text.Append("\n  ").Append(childPath).Append(" [button]");
            Widgets(child, childPath + "/", text);
        }
    }

    // The words a rich text's line shows (its boxes' too), in their order.
    public static string Words(RichTextFormat.TextLineInfo line)
    {
        StringBuilder words = new StringBuilder();
        foreach (RichTextFormat.TextSymbolInfo symbol in line.symbols)
            if (symbol is RichTextFormat.LabelSymbolInfo) words.Append(symbol.info).Append(' ');
            else if (symbol is RichTextFormat.TextContentInfo)
                foreach (RichTextFormat.TextLineInfo inner in ((RichTextFormat.TextContentInfo)symbol).lines)
                    words.Append(Words(inner));
        return words.ToString();
    }
}
