/*
 * Captures every message Unity logs while the component is enabled and draws an IMGUI console that
 * survives scene loads. HandleLog appends each message to the list. OnGUI filters the list by the
 * three type toggles, lets one row be selected, and shows that row's message and stack trace in a
 * scroll area below.
 */
using UnityEngine;
using System.Collections.Generic;

public class LogConsole : MonoBehaviour
{
    /// <summary>
    /// One captured entry; stack holds the trace Unity passes along with the message.
    /// </summary>
    private class LogMessage
    {
        public LogType type;
        public string message;
        public string stack;
    }

    private List<LogMessage> list = new List<LogMessage>();

    void OnEnable()
    {
        Application.logMessageReceived += HandleLog;
    }

    void OnDisable()
    {
        Application.logMessageReceived -= HandleLog;
    }

    private LogMessage selecteMessage;
    public GUIStyle NormalStyle;
    public GUIStyle WarningStyle;
    public GUIStyle ErrorStyle;
    public GUIStyle TabStyle;
    public GUIStyle LabelStyle;


    private bool logSelected = true;
    private bool warningSelected = true;
    private bool errorSelected = true;

    void HandleLog(string logString, string stackTrace, LogType type)
    {
        LogMessage log = new LogMessage();
        log.type = type;
        log.message = logString;
        log.stack = stackTrace;
        list.Add(log);
        // Both components at float.MaxValue make the next BeginScrollView clamp to the end, so the
        // newest message scrolls into view.
        _scroll = new Vector2(float.MaxValue, float.MaxValue);
    }

    void Awake()
    {
        DontDestroyOnLoad(gameObject);
    }

    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    private Vector2 _scroll = new Vector2();
    void OnGUI()
    {
        GUILayout.BeginHorizontal(GUILayout.Height(70));
        if (GUILayout.Button("clear", GUILayout.Height(40), GUILayout.Width(100)))
        {
            // Clearing the selected message also hides the detail pane.
            list.Clear();
            selecteMessage = null;
        }
        GUILayout.Space(100);
        logSelected = GUILayout.Toggle(logSelected, "log", GUILayout.Height(50));
        GUILayout.Space(40);
        warningSelected = GUILayout.Toggle(warningSelected, "warning", GUILayout.Height(50));
        GUILayout.Space(40);
        errorSelected = GUILayout.Toggle(errorSelected, "error", GUILayout.Height(50));
        GUILayout.EndHorizontal();
        GUILayout.BeginArea(new Rect(10, 50, Screen.width - 10, 300));
        _scroll = GUILayout.BeginScrollView(_scroll);
        for (int i = 0; i < list.Count; i++)
        {
            bool isSelected = (selectIndex == i);
            GUIStyle style;
            // Exception shares the error toggle and style with Error, and every other type, Assert
            // included, falls under log. A filtered-out entry also skips its spacing.
            switch (list[i].type)
            {
                case LogType.Exception:
                case LogType.Error:
                    if (!errorSelected)
                        continue;
                    style = ErrorStyle;
                    break;
                case LogType.Warning:
                    if (!warningSelected)
                        continue;
                    style = WarningStyle;
                    break;
                default:
                    if (!logSelected)
                        continue;
                    style = NormalStyle;
                    break;

            }

            // Toggle returns the new state, so clicking an unselected row selects it, while
            // clicking the selected row changes nothing.
            if (GUILayout.Toggle(isSelected, list[i].message, style))
            {
                selectIndex = i;
                selecteMessage = list[i];
            }

            GUILayout.Space(5);
        }
        GUILayout.EndScrollView();
        GUILayout.EndArea();

        if (selecteMessage != null)
        {
            // Starts at y 370, below the list area that ends at 350; a height of Screen.height -
            // 370 extends it to the bottom edge.
            GUILayout.BeginArea(new Rect(10, 370, Screen.width - 10, Screen.height - 300 - 70));
            _labelScroll = GUILayout.BeginScrollView(_labelScroll);
            string str = selecteMessage.message + "\n";
            str += selecteMessage.stack;
            GUILayout.Label(str, LabelStyle);
            GUILayout.EndScrollView();
            GUILayout.EndArea();
        }
    }

    Vector2 _labelScroll = new Vector2();
    /// <summary>
    /// -1 until a row is clicked.
    /// </summary>
    int selectIndex = -1;

}
