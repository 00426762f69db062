/*
 * Renders NGUI rich text by splitting a marked-up string into separate child labels, sprites,
 * animated sprites, custom objects and clickable link labels laid out on wrapped lines. ShowStr or
 * the Text setter only store the string and raise a flag; Update then runs ShowStrNow once, which
 * calls Reset, Analyze, CreateAll and Sort in that order. Analyze turns the string into an ordered
 * list of segments, and ParseSymbol records which NGUI bracket tags are open at each character
 * offset. CreateAll builds one object per segment while advancing a shared horizontal cursor and
 * appending to a shared list of lines, and Sort then assigns final positions line by line. Objects
 * can come from pools or be created and destroyed on each rebuild.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[RequireComponent(typeof(UILabel))]
public class UIRichText : MonoBehaviour
{
    /// <summary>
    /// None keeps sprites and custom objects on the current line even past the line width; MaxWidth
    /// lets them wrap and, after layout, shrinks this widget to the bounds of its children.
    /// </summary>
    public ResetSizeType resetSizeType;
    public RichTextCustomData CustomData;
    public int animFps = 30;
    public bool fixHeight;
    /// <summary>
    /// When set, labels, sprites and custom objects are taken from and returned to pools instead of
    /// being created and destroyed on each rebuild.
    /// </summary>
    public bool usePool;

    private GameObjectPool labelPool;
    private GameObjectPool spritePool;

    /// <summary>
    /// Parsed segments in source order; CreateAll walks this list once per rebuild.
    /// </summary>
    private List<RichTextStruct> RichTextlist_ = new List<RichTextStruct>();
    /// <summary>
    /// Tag ranges rebuilt by ParseSymbol; kept in ascending start order because tags are appended
    /// as the scan moves forward.
    /// </summary>
    private List<RichSymbol> RichSymbols;

    private bool strChanged;
    private UILabel label;

    //每行的信息
    private List<RichLine> RichLineList = new List<RichLine>();
    /// <summary>
    /// Scratch state shared by Analyze and CutString: the current command text and its parts before
    /// and after the first separator.
    /// </summary>
    private string Command_ = string.Empty;
    private string Command_first_ = string.Empty;
    private string Command_last_ = string.Empty;
    private int EqualIndex_ = -1;

    public UIRichText()
    {

    }

    //atlas必须多
    public UIAtlas[] AtlastList_ = null;
    GameObject TextLabelTemplate_;

    /// <summary>
    /// Horizontal cursor on the current line; each created object advances it by its width plus the
    /// label's horizontal spacing, and any new line resets it to zero.
    /// </summary>
    float PositionX_;

    int Depth_;
    int LabelHeight_;
    int LabelSpacingX_;
    int LabelSpacingY_;

    /// <summary>
    /// Line width taken from the host label in Awake; labels are limited to what remains of it.
    /// </summary>
    float LineWidth_;
    public event Action<string, string> EventOnClickHyperlinks;
    /// <summary>
    /// Widest line width seen by AddGameObjectToLine; Sort recomputes it for the top-right pivot
    /// case.
    /// </summary>
    int MaxWidth;

    /// <summary>
    /// Positions of the opening and closing markers found by Analyze in the remaining string.
    /// </summary>
    int StartIndex_;
    int EndIndex_;

    public enum ResetSizeType
    {
        None = 0,
        MaxWidth = 1,
    }

    //type
    public enum RichTextInfoType
    {
        /// <summary>
        /// Invalid is the default type for entries added without an explicit type.
        /// </summary>
        Invalid = -1,
        Text = 0,
        Select = 1,
        Sprite = 2,
        Anim = 3,
        Custom = 4,
    }

    //RichText结构体
    public class RichTextStruct
    {
        /// <summary>
        /// True for entries produced by a newline marker; CreateAll starts a new line before
        /// handling such an entry.
        /// </summary>
        public bool bNewLine;
        public string info;
        public RichTextInfoType type;
        public string hyperlinksType;
        public string data;
        /// <summary>
        /// Offset of the segment in the string Analyze works on, after newline and custom-name
        /// replacement; it uses the same coordinates as RichSymbol, so GetSubSymbolNoClose can find
        /// the tags open at that point.
        /// </summary>
        public int startIndex;
    }

    //GameObject结构体
    public class RichGo
    {
        public float xPosition;
        public GameObject go;
        public RichTextInfoType type;

        //Set函数
        public void Set(float tempXPos, GameObject tempGo)
        {
            xPosition = tempXPos;
            go = tempGo;
        }
    }

    //Line结构体
    public class RichLine
    {
        /// <summary>
        /// Height of the tallest object on the line; Sort steps down by this value plus the
        /// vertical spacing between lines.
        /// </summary>
        public int maxHeight;
        public int maxWidth;
        public List<RichGo> goList = new List<RichGo>(); //每行的信息
    }

    /// <summary>
    /// A bracket tag range in the analyzed string; endIndex equals the full string length while the
    /// tag has not been closed.
    /// </summary>
    public class RichSymbol
    {
        public int startIndex;
        public int endIndex;
        public string symbolName;
    }

    /// <summary>
    /// Caches depth, font size, spacing and width from the host label; child objects are drawn one
    /// depth above it, and the font size serves as the standard line height.
    /// </summary>
    void Awake()
    {
        label = gameObject.GetComponent<UILabel>();
        Depth_ = label.depth + 1;
        LabelHeight_ = label.fontSize;
        LabelSpacingX_ = label.spacingX;
        LabelSpacingY_ = label.spacingY;
        LineWidth_ = label.width;
    }

    /// <summary>
    /// ShowStr returns early when given the current text, so the flag is set here explicitly to
    /// force the first build in Update.
    /// </summary>
    void Start()
    {
        ShowStr(mText);
        strChanged = true;
    }

    //添加对象到链表
    void AddGameObjectToLine(bool bNewLine, float tempXPos, GameObject tempGo, RichTextInfoType type = RichTextInfoType.Invalid)
    {
        // A new line starts at height zero when it is the first line and at the font size
        // otherwise, so later lines are never shorter than one text line.
        if (bNewLine)
        {
            RichLine line = new RichLine();
            line.maxHeight = RichLineList.Count <= 0 ? 0 : LabelHeight_;
            line.maxWidth = 0;
            RichLineList.Add(line);
        }
        // A null object only opens a line; this is how callers force a line break.
        if (tempGo == null)
        {
            return;
        }

        RichLine RichLine = RichLineList[RichLineList.Count - 1];
        RichGo temp = new RichGo();
        temp.type = type;
        temp.Set(tempXPos, tempGo);
        RichLine.goList.Add(temp);

        // The measured bounds of the child update the line's height and running width; MaxWidth
        // keeps the maximum running width across all lines.
        Bounds b = NGUIMath.CalculateRelativeWidgetBounds(temp.go.transform, false);

        if (RichLine.maxHeight < b.size.y)
        {
            RichLine.maxHeight = (int)b.size.y;
        }

        RichLine.maxWidth += (int)b.size.x;

        if (MaxWidth < RichLine.maxWidth)
        {
            MaxWidth = RichLine.maxWidth;
        }
    }

    /// <summary>
    /// Editor context menu entry that forces a rebuild on the next Update.
    /// </summary>
    [ContextMenu("Reset1")]
    void Reset1()
    {
        strChanged = true;
    }

    //复位
    void Reset()
    {
        // Template and pools are set up once; later resets only clear the layout state.
        if (TextLabelTemplate_ == null)
        {
            Transform tf = this.transform.parent.Find("RichTextTemplate");

            if (tf == null)
            {
                // With no sibling template, the host object is cloned, its UIRichText is removed
                // and the clone is hidden and placed beside the host so it can serve as the label
                // template.
                TextLabelTemplate_ = Instantiate(gameObject) as GameObject;
                TextLabelTemplate_.name = "RichTextTemplate";



                DestroyImmediate(TextLabelTemplate_.GetComponent<UIRichText>());

                TextLabelTemplate_.SetActive(false);

                TextLabelTemplate_.transform.parent = gameObject.transform.parent;
            }
            else
            {
                TextLabelTemplate_ = tf.gameObject;
            }

            GetComponent<UIWidget>().enabled = false;
            //临时锚点(当为NGUITools.AddChild时，NGUI可能会调整缩放及坐标信息)
            TextLabelTemplate_.GetComponent<UIWidget>().leftAnchor.target = null;
            TextLabelTemplate_.GetComponent<UIWidget>().leftAnchor.relative = 0;
            TextLabelTemplate_.GetComponent<UIWidget>().rightAnchor.target = null;
            TextLabelTemplate_.GetComponent<UIWidget>().rightAnchor.relative = 1;
            TextLabelTemplate_.GetComponent<UIWidget>().bottomAnchor.target = null;
            TextLabelTemplate_.GetComponent<UIWidget>().bottomAnchor.relative = 0;
            TextLabelTemplate_.GetComponent<UIWidget>().topAnchor.target = null;
            TextLabelTemplate_.GetComponent<UIWidget>().topAnchor.relative = 1;
            GetComponent<UIWidget>().enabled = true;

            // Both pools use StoreType.LayerHide for stored objects; ClearChild returns objects to
            // them by child name.
            labelPool = new GameObjectPool(TextLabelTemplate_);

            labelPool.storeType = GameObjectPool.StoreType.LayerHide;

            // The sprite template is a bottom-left pivoted UISprite one depth above the label, so
            // sprite x positions line up with the label cursor.
            GameObject go = NGUITools.AddChild(gameObject);
            go.name = "Sprite";
            UISprite sprite = go.AddComponent<UISprite>();

            sprite.depth = Depth_;
            sprite.pivot = UIWidget.Pivot.BottomLeft;

            spritePool = new GameObjectPool(go);
            spritePool.storeType = GameObjectPool.StoreType.LayerHide;
        }

        // Clears all layout state and opens an empty first line before any object is created, so
        // AddGameObjectToLine always has a last line to append to.
        PositionX_ = 0;
        RichTextlist_.Clear();
        RichLineList.Clear();
        AddGameObjectToLine(true, 0, null);
        ClearChild(gameObject);

        StartIndex_ = 0;
        EndIndex_ = 0;
        Command_ = string.Empty;
        Command_first_ = string.Empty;
        Command_last_ = string.Empty;
        EqualIndex_ = -1;
        MaxWidth = 0;
    }

    /// <summary>
    /// Converts the markup into RichTextStruct entries: plain text, newline entries, and commands
    /// written between the opening and closing markers. For example, "ab*#img=x#*cd" gives Text
    /// "ab" at 0, Sprite "x" at 11 and Text "cd" at 11.
    /// </summary>
    void Analyze(string str)
    {
        // Each newline becomes a command whose body contains the marker checked below, so line
        // breaks go through the same path as other commands.
        str = str.Replace("\n", "*#%%%#*");

        if(CustomData != null)
        {
            // Each bare custom name is wrapped as a custom command. Any occurrence written as
            // select=name is first changed into a temporarily altered form so the wrap skips it,
            // and is then restored.
            for(int i = 0; i < CustomData.AllCustomNames.Length; ++i)
            {
                string name = CustomData.AllCustomNames[i];                
                str = str.Replace("select=" + name, name.Insert(1, "&&&&"));
                str = str.Replace(name, string.Format("*#custom={0}#*", name));
                str = str.Replace(name.Insert(1, "&&&&"), "select=" + name);
            }
        }

        // Length of the whole analyzed string; each entry's startIndex is this length minus what
        // is left to parse.
        int StrLength = str.Length;

        // Tags are scanned over the same processed string, so their offsets match the segments'
        // startIndex values.
        ParseSymbol(str);

        while (str.Length > 0)
        {
            // Text before a marker becomes a Text entry, and the string is cut so it starts at the
            // marker.
            StartIndex_ = str.IndexOf("*#");
            //存在替换字符
            if (StartIndex_ >= 0)
            {
                if (StartIndex_ > 0)      //添加名称无需替换字段
                {
                    RichTextStruct tempRichText = new RichTextStruct();

                    tempRichText.bNewLine = false;
                    string str1 = str.Substring(0, StartIndex_);
                    tempRichText.info = str1;
                    tempRichText.type = RichTextInfoType.Text;
                    tempRichText.startIndex = StrLength - str.Length;
                    RichTextlist_.Add(tempRichText);

                    str = str.Remove(0, StartIndex_);
                }

                // The command body sits between the two-character markers; with no closing marker,
                // the rest of the string is kept as plain text.
                EndIndex_ = str.IndexOf("#*");

                if (EndIndex_ > 0)
                {
                    Command_ = str.Substring(2, EndIndex_ - 2);
                    str = str.Remove(0, EndIndex_ + 2);
                }
                else
                {
                    RichTextStruct tempRichText = new RichTextStruct();
                    tempRichText.bNewLine = false;
                    tempRichText.info = str;
                    tempRichText.type = RichTextInfoType.Text;
                    tempRichText.startIndex = StrLength - str.Length;                    
                    RichTextlist_.Add(tempRichText);
                    str = str.Remove(0, str.Length);
                }

                if (!string.IsNullOrEmpty(Command_))
                {
                    // A command containing the newline marker body produces only a new-line entry
                    // with no content.
                    EqualIndex_ = Command_.IndexOf("%%%");
                }
                else
                {
                    continue;
                }
                if (EqualIndex_ >= 0)
                {
                    RichTextStruct tempRichText = new RichTextStruct();
                    tempRichText.bNewLine = true;
                    tempRichText.startIndex = StrLength - str.Length;
                    RichTextlist_.Add(tempRichText);

                }
                else
                {
                    // Splits at the first "="; for "img=x" the head is "img" and the tail is "x".
                    // The tail selects the sprite, animation frames, custom name or link
                    // parameters.
                    if (Command_.IndexOf("=") > 0)
                    {
                        CutString(Command_,"=", out Command_first_, out Command_last_);
                    }
                    RichTextStruct tempRichText = new RichTextStruct();
                    tempRichText.bNewLine = false;
                    switch (Command_first_)
                    {
                        case "img":
                            tempRichText.info = Command_last_;
                            tempRichText.type = RichTextInfoType.Sprite;
                            break;
                        case "anim":
                            tempRichText.info = Command_last_;
                            tempRichText.type = RichTextInfoType.Anim;
                            break;
                        case "custom":
                            tempRichText.info = Command_last_;
                            tempRichText.type = RichTextInfoType.Custom;
                            break;
                        // The tail is read as text, then type, then data, each split at the first
                        // comma; "go,shop,12" gives text "go", type "shop" and data "12". With no
                        // comma, the text stays empty and is replaced by a placeholder character
                        // so the link still has something to click.
                        case "select":
                            string parame1 = string.Empty;
                            string parame2 = string.Empty;
                            string parame3 = string.Empty;
                            if (Command_last_.IndexOf(",") > -1)
                            {
                                CutString(Command_last_, ",", out parame1, out parame2);
                            }

                            if (parame2.IndexOf(",") > -1)
                            {
                                CutString(parame2, ",", out parame2, out parame3);
                            }

                            if (parame1.Length == 0)
                            {
                                parame1 = "　";
                            }

                            tempRichText.info = parame1;
                            tempRichText.type = RichTextInfoType.Select;
                            tempRichText.hyperlinksType = parame2;
                            tempRichText.data = parame3;
                            break;
                        default:
                            // An unknown command is shown as literal text of its body.
                            tempRichText.info = Command_;
                            tempRichText.type = RichTextInfoType.Text;
                            break;
                    }
                    tempRichText.startIndex = StrLength - str.Length;
                    RichTextlist_.Add(tempRichText);
                }

            }

            else
            {
                RichTextStruct tempRichText = new RichTextStruct();
                tempRichText.bNewLine = false;
                tempRichText.info = str;
                tempRichText.startIndex = StrLength - str.Length;
                tempRichText.type = RichTextInfoType.Text;
                RichTextlist_.Add(tempRichText);

                str = str.Remove(0, str.Length);
            }

        }
    }

    /// <summary>
    /// Records NGUI bracket tags with their offsets so a label split across lines can reopen the
    /// tags still in effect. Opening tags and six-digit colors open a range; "[-]" closes the
    /// latest open color, and "[/x]" closes the latest open "x".
    /// </summary>
    void ParseSymbol(string str)
    {
        int StrLength = str.Length;
        RichSymbols = new List<RichSymbol>();
        while (str.Length > 0)
        {
            // Scanning stops when an opening bracket has no closing bracket after it.
            int start = str.IndexOf("[");
            if (start >= 0)
            {
                if (start > 0)
                {
                    str = str.Remove(0, start);
                }

                int end = str.IndexOf("]");
                if (end > 0)
                {
                    // Offset of the bracket in the full string, found from how much has been
                    // consumed.
                    int globalStartIndex = StrLength - str.Length;

                    string symbolName = str.Substring(1, end - 1);

                    bool isSymbol = true;

                    switch(symbolName)
                    {
                        case "b":
                        case "i":
                        case "u":
                        case "s":
                        case "sup":
                        case "sub":
                        case "url":
                        {
                            RichSymbol symbol = new RichSymbol();
                            symbol.startIndex = globalStartIndex;
                            // An end equal to the full length marks the range as still open.
                            symbol.endIndex = StrLength;
                            symbol.symbolName = symbolName;
                            RichSymbols.Add(symbol);
                        }
                        break;

                        case "-":
                        case "/b":
                        case "/i":
                        case "/u":
                        case "/s":
                        case "/sup":
                        case "/sub":
                        case "/url":
                        {                            
                            // Searches backwards so the innermost open tag of the matching kind is
                            // closed first.
                            for (int i = RichSymbols.Count - 1; i >= 0; --i)
                            {
                                RichSymbol s = RichSymbols[i];
                                if (s.endIndex != StrLength)
                                    continue;

                                if(symbolName.Equals("-") && SymbolIsColor(s.symbolName))
                                {
                                    s.endIndex = globalStartIndex;
                                    break;
                                }

                                if (symbolName.Equals(string.Format("/{0}", s.symbolName)))
                                {
                                    s.endIndex = globalStartIndex;
                                    break;
                                }
                            }
                        }
                        break;

                        default:
                            if(SymbolIsColor(symbolName))
                            {
                                RichSymbol symbol = new RichSymbol();
                                symbol.startIndex = globalStartIndex;
                                symbol.endIndex = StrLength;
                                symbol.symbolName = symbolName;
                                RichSymbols.Add(symbol);
                            }     
                            else
                            {
                                isSymbol = false;
                            }                            
                            break;
                    }

                    if(isSymbol)
                    {
                        str = str.Remove(0, symbolName.Length + 2);
                    }
                    else
                    {
                        // An unrecognised bracket drops only its opening character, so a real tag
                        // inside it can still be found.
                        str = str.Remove(0, 1);
                        continue;
                    }                    
                }
                else
                    break;
            }
            else
            {
                str = str.Remove(0, str.Length);
            }
        }
    }

    /// <summary>
    /// A name counts as a color only if it is exactly six characters and parsing it then encoding
    /// it back gives the same text in upper case, so only valid hex digits pass.
    /// </summary>
    static bool SymbolIsColor(string symbolName) 
    {
        if (symbolName.Length == 6)
        {
            Color c = NGUIText.ParseColor24(symbolName, 0);
            if(NGUIText.EncodeColor24(c) == symbolName.Substring(0, 6).ToUpper())
            {
                return true;
            }
        }

        return false;
    }

    //生成文字
    void CreateAll(bool bTypewriter)
    {
        // Builds each segment in order; the creators share PositionX_ and RichLineList, so the
        // order of this list fixes the layout order.
        for(int i = 0; i < RichTextlist_.Count; i++)
        {
            if(RichTextlist_[i].bNewLine)
            {
                PositionX_ = 0;
                AddGameObjectToLine(true, 0,null);
            }

            switch(RichTextlist_[i].type)
            {
                case RichTextInfoType.Text:
                    if (!string.IsNullOrEmpty(RichTextlist_[i].info))
                    {
                        CreateTextLabel(RichTextlist_[i].info, bTypewriter, RichTextlist_[i].startIndex);
                    }
                    break;

                case RichTextInfoType.Sprite:
                    if (!string.IsNullOrEmpty(RichTextlist_[i].info))
                    {
                        CreateSprite(RichTextlist_[i].info, bTypewriter);
                    }
                    break;

                case RichTextInfoType.Custom:
                    if(!string.IsNullOrEmpty(RichTextlist_[i].info))
                    {
                        CreateCustomSprite(RichTextlist_[i].info);
                    }
                    break;

                case RichTextInfoType.Anim:
                if (!string.IsNullOrEmpty(RichTextlist_[i].info))
                {
                    // An animation command lists comma-separated sprite names; the first is shown
                    // at once and, when there are more, all names become frames played at animFps.
                    string[] strings = RichTextlist_[i].info.Split(',');
                    string _first = strings[0];
                    GameObject _animSprite = CreateSprite(_first, bTypewriter);
                    if (strings.Length > 1)
                    {
                        RichTextSpriteAnim anim = _animSprite.AddComponent<RichTextSpriteAnim>();
                        anim.mSpriteNames = new List<string>(strings);
                        anim.framesPerSecond = animFps;
                    }
                }
                break;

                case RichTextInfoType.Select:
                    CreateEventLabel(RichTextlist_[i],bTypewriter, RichTextlist_[i].startIndex);	
                    break;

                default:
                    break;
            }

        }
    }

    //添加所有GameO g 到子框体中
    void Sort()
    {
        // Assigns final local positions; x comes from the cursor value stored at creation time and
        // y falls line by line from zero.
        float moveY = 0;

        UILabel _uiLabel = gameObject.GetComponent<UILabel>();
        MaxWidth = 0;
        // For the top-right pivot, MaxWidth is recomputed as the widest sum of widget widths per
        // line, after each widget is snapped to pixel-perfect size.
        if (_uiLabel.pivot == UIWidget.Pivot.TopRight)
        {

            for (int k = 0; k < RichLineList.Count; k++)
            {
                float _tempWidth = 0;

                foreach (RichGo go in RichLineList[k].goList)
                {
                    UIWidget _go = go.go.GetComponentInChildren<UIWidget>();

                    // Fix non-pixel-perfect locations
                    _go.MakePixelPerfect();

                    _tempWidth += _go.width; ;
                }

                if (_tempWidth > MaxWidth)
                {
                    MaxWidth = (int)_tempWidth;

                }
            }
        }

        if (_uiLabel.pivot == UIWidget.Pivot.Left)
        {
            // For the left pivot, a multi-line block starts above zero to center it vertically.
            // With a font size of 20 and spacing of 4, three lines start at 24, and four lines
            // also start at 24.
            if (RichLineList.Count > 1)
            {
                if (RichLineList.Count % 2 == 0)
                {
                    moveY += (LabelHeight_ + LabelSpacingY_) * 0.5f * RichLineList.Count / 2;
                }
                else
                {
                    moveY += (LabelHeight_ + LabelSpacingY_) * (RichLineList.Count - 1) / 2;
                }
            }
        }

        for (int j = 0; j < RichLineList.Count; j++)
        {

            // Each later line moves down by its tallest object plus spacing; the first line moves
            // down only by how much its tallest object exceeds the font size.
            if (j != 0)
            {
                moveY = moveY - RichLineList[j].maxHeight;
                moveY -= LabelSpacingY_;
            }
            else
            {
                if (RichLineList[j].maxHeight > 0 && RichLineList[j].maxHeight > LabelHeight_)
                {
                    moveY -= RichLineList[j].maxHeight - LabelHeight_;
                }
            }
            foreach (RichGo go in RichLineList[j].goList)
            {
                bool isSprite = go.go.GetComponent<UISprite>() != null;

                //计算每个对象的高度及宽度
                float temp_y = moveY;
                float temp_x = go.xPosition;

                //是否为图片
                if (isSprite)
                {
                    // Sprites use a bottom-left pivot, so they are lowered by one text height to
                    // sit on the baseline of the labels.
                    temp_y -= LabelHeight_;
                }

                //是否为右对齐
                if (_uiLabel.pivot == UIWidget.Pivot.TopRight)
                {
                    UIWidget _go = go.go.GetComponentInChildren<UIWidget>();

                    // Right alignment offsets each x by the object's width minus the widest line
                    // width, so lines align on their right edge.
                    temp_x = (_go.width - MaxWidth + go.xPosition);

                    //是否为图片
                    if (isSprite)
                    {
                        temp_x = temp_x - _go.width;
                    }
                }

                go.go.transform.localPosition = new Vector3(temp_x, temp_y);
            }
        }
    }

    //打字机效果
    IEnumerator Typewriter()
    {
        // Reveals lines in order one object per frame; text labels are then typed out character by
        // character before the next object appears. IsWriting reports true while this runs.
        bIsWriting = true;
        //每行
        for (int i = 0; i < RichLineList.Count; i++)
        {
            List<RichGo> goList = RichLineList[i].goList;
            //当前行中的每一个go
            for (int j = 0; j < goList.Count; j++)
            {
                yield return null;

                RichGo curGo = goList[j];

                curGo.go.SetActive(true);
                // Only Text entries are typed; sprites, custom objects and link labels appear
                // whole.
                if (curGo.type != RichTextInfoType.Text)
                {
                    continue;
                }

                UILabel uiLabel = curGo.go.GetComponent<UILabel>();

                string text = uiLabel.text;
                yield return StartCoroutine(TypewriterDialog(uiLabel, text));
            }

            //等待一帧让NGUI对坐标进行布局
            yield return null;
        }

        bIsWriting = false;

    }


    //生成text框体
    void CreateTextLabel(string str, bool bTypewriter)
    {
        CreateTextLabel(str, bTypewriter, 0);
    }
    /// <summary>
    /// The label is created at the remaining line width with a single line allowed, so NGUI's
    /// processed text is the part that fits on this line. For example, with a 200 line width and
    /// the cursor at 150, only what fits in 50 units is kept here.
    /// </summary>
    void CreateTextLabel(string str, bool bTypewriter, int starIndex)
    {
        GameObject CurrentGo = CreateLabel();
        UILabel CurrentLabel = CurrentGo.GetComponent<UILabel>();

        //限制此lable的最大宽度
        CurrentLabel.width = (int)(LineWidth_ - PositionX_);


        // The raw text is set first only to read back the processed text that fits; the label is
        // then set again with the still-open tags prefixed.
        CurrentLabel.text = str;

        string res = CurrentLabel.processedText;
        if (res == null)
            return;

        // Make sure to preserve symbols
        CurrentLabel.text = GetSubSymbolNoClose(starIndex) + res;

        //碰撞盒
        BoxCollider 碰撞盒 = CurrentGo.GetComponent<BoxCollider>();
        // A collider from the template is disabled and resized to the printed text, with its
        // center at half width and minus half height from the label origin.
        if (碰撞盒 != null)
        {
            碰撞盒.enabled = false;
            碰撞盒.center = new Vector3(CurrentLabel.printedSize.x / 2, -CurrentLabel.printedSize.y / 2);
            碰撞盒.size = new Vector3(CurrentLabel.printedSize.x, CurrentLabel.printedSize.y);
        }
        //加入链表
        AddGameObjectToLine(false, PositionX_, CurrentGo,RichTextInfoType.Text);
        // The cursor advances by the printed width, not the label width, so the next object
        // follows the visible text.
        PositionX_ += CurrentLabel.printedSize.x + LabelSpacingX_;

        if (bTypewriter)
        {
            CurrentGo.SetActive(false);
        }

        //剩余字符串
        str = str.Remove(0, res.Length);

        //最大文字限制
        if (resetSizeType == ResetSizeType.MaxWidth)
        {
            CurrentLabel.overflowMethod = UILabel.Overflow.ResizeFreely;
        }

        // Text that did not fit moves to a new line and recurses, with the start index advanced by
        // the consumed length so the correct tags are reopened.
        if (str.Length >= 1)
        {
            AddGameObjectToLine(true, 0,null, RichTextInfoType.Text);
            PositionX_ = 0;
            CreateTextLabel(str, bTypewriter, starIndex + res.Length);
        }
    }

    /// <summary>
    /// Builds the opening tags of every range that starts before the given offset and ends after
    /// it; the loop stops at the first range that starts later, since ranges are in start order.
    /// </summary>
    string GetSubSymbolNoClose(int index)
    {
        string res = string.Empty;
        for (int i = 0; i < RichSymbols.Count; ++i)
        {
            RichSymbol symbol = RichSymbols[i];
            if (symbol.startIndex > index)
                break;

            if (symbol.startIndex < index && symbol.endIndex > index)
            {
                res += string.Format("[{0}]", symbol.symbolName);
            }
        }
        return res;
    }

    //生成交互text框体
    void CreateEventLabel(RichTextStruct data, bool bTypewriter, int startIndex, string lastStr = "")
    {
        // A link whose text is a custom name becomes a clickable custom object whose collider
        // matches its measured bounds, and CustomDataRender is then called with the data, the type
        // and the object.
        if(CustomData != null && Array.IndexOf<string>(CustomData.AllCustomNames, data.info) >= 0)
        {
            GameObject obj = CreateCustomSprite(data.info);
                     
            RichTextClickEvent clickEvt = obj.AddComponent<RichTextClickEvent>();
            clickEvt.url = data.data + "/" + data.hyperlinksType;

            Bounds bound = NGUIMath.CalculateRelativeWidgetBounds(obj.transform);
            BoxCollider box = obj.GetComponent<BoxCollider>();
            if (box == null)
            {
                box = obj.AddComponent<BoxCollider>();
            }

            box.center = bound.center;
            box.size = bound.size;

            if(CustomDataRender != null)
            {
                CustomDataRender(data.data, data.hyperlinksType, obj);
            }
        }
        else
        {
            GameObject CurrentGo = CreateLabel();
            UILabel CurrentLabel = CurrentGo.GetComponent<UILabel>();

            // Plain links wrap like text labels: the label keeps only what fits, and lastStr
            // carries the rest into a recursive call for the next line.
            CurrentLabel.width = (int)(LineWidth_ - PositionX_);
            string str = data.info;
            if (!string.IsNullOrEmpty(lastStr))
            {
                str = lastStr;
            }

            CurrentLabel.text = str;

            // Store how much of the string will be consumed
            string res = CurrentLabel.processedText;

            // Make sure to preserve symbols
            CurrentLabel.text = GetSubSymbolNoClose(startIndex) + "[u][url=" + data.hyperlinksType + "/" + data.data + "]" + res + "[/url][/u]";



            // Link labels always need an enabled collider sized to the printed text so they can be
            // clicked.
            BoxCollider 碰撞盒 = CurrentGo.GetComponent<BoxCollider>();
            if (碰撞盒 == null)
            {
                碰撞盒 = CurrentGo.AddComponent<BoxCollider>();
            }
            {
                碰撞盒.enabled = true;
                碰撞盒.center = new Vector3(CurrentLabel.printedSize.x / 2, -CurrentLabel.printedSize.y / 2);
                碰撞盒.size = new Vector3(CurrentLabel.printedSize.x, CurrentLabel.printedSize.y);
            }

            // Each line of a link that spans several lines gets its own click component with the
            // same data and type.
            RichTextClickEvent clickEvt = CurrentGo.AddComponent<RichTextClickEvent>();
            clickEvt.url = data.data + "/" + data.hyperlinksType;

            //加入链表
            AddGameObjectToLine(false, PositionX_, CurrentGo,RichTextInfoType.Select);
            PositionX_ += CurrentLabel.printedSize.x + LabelSpacingX_;

            if (bTypewriter)
            {
                CurrentGo.SetActive(false);
            }

            //剩余字符串
            str = str.Remove(0, res.Length);

            //开启新行
            if (str.Length >= 1)
            {
                // Only the link text is carried forward; the same data, type and parameters are
                // reused for the next line.
                AddGameObjectToLine(true, 0, null);
                PositionX_ = 0;
                CreateEventLabel(data, bTypewriter, startIndex + res.Length, str);
            }
        }
    }

    /// <summary>
    /// Places a custom object from CustomData at the cursor and returns it. If none is found, the
    /// name is written as plain text and null is returned.
    /// </summary>
    GameObject CreateCustomSprite(string name)
    {
        GameObject CurrentGo = null;

        if (usePool)
        {
            CurrentGo = CustomData.GetSymbolInstance(name, gameObject.transform);
            if(CurrentGo != null)
            {
                CSTransform.Reset(CurrentGo.transform);
            }
        }
        else
        {
            GameObject obj= CustomData.GetCustomSprite(name);
            if(obj != null)
            {
                CurrentGo = NGUITools.AddChild(gameObject, obj);
            }         
        }
      
        if (CurrentGo != null)
        {
            CurrentGo.name = name;

            UIEventTrigger trigger = CurrentGo.GetComponent<UIEventTrigger>();
            // Any UIEventTrigger on the instance is destroyed.
            if (trigger != null)
            {
                UnityEngine.Object.Destroy(trigger);
            }

            CurrentGo.name = name;
            float widgetWidth = 0.0f;
            UIWidget widget = CurrentGo.GetComponent<UIWidget>();
            bool isSprite = false;
            if (widget != null)
            {
                if(fixHeight)
                {
                    // With fixHeight, the widget is scaled so its height is the font size plus 4;
                    // with font size 20, a 48 by 48 widget becomes 24 by 24.
                    float scale = (LabelHeight_ + 4f) / widget.height;

                    widget.width = (int)(widget.width * scale);
                    widget.height = (int)(widget.height * scale);
                }

                widgetWidth = widget.width;

                widget.depth = Depth_;
                widget.autoResizeBoxCollider = true;
                widget.pivot = UIWidget.Pivot.BottomLeft;
                widget.ResizeCollider();
            }
            else
            {
                // Objects without a UIWidget are measured by their child widget bounds and
                // positioned at the horizontal center of their slot.
                widgetWidth = NGUIMath.CalculateRelativeWidgetBounds(CurrentGo.transform, false).size.x;
                isSprite = true;               
            }

            //大于行宽则自动换行(Reset模式不允许换行)
            if (PositionX_ + widgetWidth > LineWidth_ && resetSizeType != ResetSizeType.None)
            {
                // Wrapping to a new line only happens in MaxWidth mode; in None mode the object
                // runs past the line width.
                PositionX_ = 0;
                AddGameObjectToLine(true, 0, null);
            }

            if(isSprite)
                AddGameObjectToLine(false, (PositionX_ + widgetWidth/2), CurrentGo, RichTextInfoType.Sprite);
            else
                AddGameObjectToLine(false, PositionX_, CurrentGo, RichTextInfoType.Sprite);

            PositionX_ += widgetWidth + LabelSpacingX_;            
            return CurrentGo;
        }
        else
        {
            // Falls back to showing the name itself as text when no custom object is available.
            CreateTextLabel(name, false);
            return null;
        }
    }

    //生成sprite
    GameObject CreateSprite(string str, bool bTypewriter)
    {
        GameObject _Sprite = null;

        // Pooled sprites come from the template made in Reset; otherwise a new bottom-left pivoted
        // sprite is made one depth above the label.
        if (usePool)
        {
            _Sprite = spritePool.New();
        }
        else
        {
            _Sprite = NGUITools.AddChild(gameObject);
            UISprite newSprite = _Sprite.AddComponent<UISprite>();
            newSprite.depth = Depth_;
            newSprite.pivot = UIWidget.Pivot.BottomLeft;
        }

        _Sprite.name = "Sprite";
        UISprite _sprite = _Sprite.GetComponent<UISprite>();
        // Sizes the sprite to its atlas size before the wrap check, so the check uses the real
        // width.
        SetSprite(_sprite, str, true);


        //大于行宽则自动换行(Reset模式不允许换行)。
        if (PositionX_ + _sprite.width > LineWidth_ && resetSizeType != ResetSizeType.None)
        {
            PositionX_ = 0;
            AddGameObjectToLine(true, 0, null);
        }

        // Sprites are placed at the cursor itself, unlike non-widget custom objects, which are
        // placed at their center.
        AddGameObjectToLine(false, PositionX_, _Sprite, RichTextInfoType.Sprite);
        PositionX_ += _sprite.width + LabelSpacingX_;

        if (bTypewriter)
        {
            _Sprite.SetActive(false);
        }

        return _Sprite;
    }

    /// <summary>
    /// Finds the sprite in the first atlas of AtlastList_ that contains it and takes its native
    /// size when bReset is true. An empty or missing name clears and disables the sprite.
    /// AtlastList_ must not be null when a name is given.
    /// </summary>
    void SetSprite(UISprite sprite, string spriteName, bool bReset)
    {
        if (sprite == null)
            return;

        if (string.IsNullOrEmpty(spriteName))
        {
            sprite.spriteName = string.Empty;
            sprite.enabled = false;
            return;
        }

        UISpriteData spriteData = null;
        UIAtlas tempAtlas = null;

        for (int i = 0; i < AtlastList_.Length; ++i)
        {
            tempAtlas = AtlastList_[i];
            if (tempAtlas == null)
            {
                continue;
            }
            spriteData = tempAtlas.GetSprite(spriteName);
            if (spriteData != null)
            {
                break;
            }
        }

        if (spriteData == null)
        {
            sprite.spriteName = string.Empty;
            sprite.enabled = false;
            return;
        }

        sprite.atlas = tempAtlas;
        sprite.spriteName = spriteName;
        sprite.enabled = true;
        // The atlas size is read from the atlas that matched, so sprites from later atlases keep
        // their own sizes.
        if (bReset)
        {
            sprite.width = tempAtlas.GetSprite(spriteName).width;
            sprite.height = tempAtlas.GetSprite(spriteName).height;
        }
    }


    //清除所有子对象
    void ClearChild(GameObject go)
    {

        if (!go)
        {
            return;
        }

        // Children are copied to a list before any are moved, stored or destroyed, so changes to
        // the hierarchy do not disturb the loop.
        List<GameObject> goList = new List<GameObject>();
        for (int i = 0; i < go.transform.childCount; ++i)
            goList.Add(go.transform.GetChild(i).gameObject);

        for (int i = goList.Count - 1; i >= 0; --i)
        {
            // Children with this name are kept under the same parent.
            if (goList[i].name == "ui_rabbit")
            {
                goList[i].transform.parent = go.transform;
            }
            else
            {
                // With pooling, objects go back to the pool that matches their name, and any other
                // child is passed to CustomData by name. Without pooling, every child except the
                // kept one is destroyed.
                if(usePool)
                {
                    if (goList[i].name == "Label")
                    {
                        labelPool.Store(goList[i].gameObject);
                    }
                    else if(goList[i].name == "Sprite")
                    {
                        spritePool.Store(goList[i]);
                    }
                    else if(CustomData != null)
                    {
                        CustomData.RecoverySymbolInstance(goList[i].gameObject.name, goList[i].gameObject);
                    }                        
                }
                else
                {
                    NGUITools.Destroy(goList[i]);
                }

                goList.RemoveAt(i);
            }
        }
    }


    public bool IsWriting()
    {
        return bIsWriting;
    }

    /// <summary>
    /// Splits the string at '/'; the first part is treated as the type and the second as the data,
    /// and the event is raised as (data, type). Input with fewer than two parts is ignored.
    /// </summary>
    public void ClickHyperLinks(string data)
    {
        string[] strings = data.Split('/');
        if (strings.Length < 2)
        {
            return;
        }

        string hyperlinksType = strings[0];
        string hyperlinksData = strings[1];

        if(EventOnClickHyperlinks != null)
        {
            EventOnClickHyperlinks(hyperlinksData, hyperlinksType);
        }
    }

    /// <summary>
    /// 立即显示
    /// </summary>
    /// <param name="str">String.</param>
    /// <param name="atlasList">为null时沿用当前atlas</param>
    public void ShowStrNow(string str, UIAtlas[] atlasList)
    {
        // A null atlas list keeps the current atlases.
        if (atlasList != null)
        {
            AtlastList_ = atlasList;
        }
        // The order is required: Reset clears old children and layout, Analyze fills the segment
        // list, CreateAll builds and measures objects into lines, and Sort positions them.
        Reset();
        Analyze(str);
        CreateAll(false);
        Sort();

        // In MaxWidth mode, the widget size is set to zero and then to the bounds of the generated
        // children, so the host matches its content; any collider is resized to the same bounds.
        if (resetSizeType == ResetSizeType.MaxWidth)
        {
            GetComponent<UIWidget>().width = 0;
            GetComponent<UIWidget>().height = 0;
            Bounds bounds = NGUIMath.CalculateRelativeWidgetBounds(transform);
            label.overflowMethod = UILabel.Overflow.ClampContent;
            GetComponent<UIWidget>().width = (int)bounds.size.x;
            GetComponent<UIWidget>().height = (int)bounds.size.y;
            BoxCollider collider = GetComponent<BoxCollider>();
            if(collider != null)
            {
                collider.size = bounds.size;
                collider.center = new Vector3(bounds.size.x / 2, -bounds.size.y / 2);
            }            
        }

        // Raised after every build, once layout and resizing are done.
        if(RenderComplete != null)
        {
            RenderComplete();
        }
    }

    void Update()
    {
        // Rebuilds at most once per frame however many times the text changes.
        if (strChanged)
        {
            strChanged = false;
            // The host label's text is cleared so only the generated children are drawn, not the
            // raw markup.
            label.text = string.Empty;
            ShowStrNow(mText, null);
        }
    }

    public void ApplyStr(string str)
    {
	
    }    

    [SerializeField]
    private string mText;
    public string Text
    {
        get
        {
            return mText;
        }

        set
        {
            // Setting the same value does nothing; other values go through ShowStr, which defers
            // the rebuild to Update.
            if (mText.Equals(value))
                return;

            ShowStr(value);
        }
    }

    /// <summary>
    /// Stores the new text and flags a rebuild; nothing is built until the next Update.
    /// </summary>
    public void ShowStr(string str)
    {
        if (str == mText)
        {
            return;
        }
        mText = str;
        strChanged = true;
    }
    #region 将文字拆分成UILabel框体
    bool bIsWriting = false;

    /// <summary>
    /// Scroll the text label over time.
    /// </summary>
    #region 文字字符串拆分成分个UILabel并行显示

    IEnumerator TypewriterDialog(UILabel label, string content, int charsPerSecond = 40)
    {
        // Shows one more character each time the delay passes and yields every frame. At 40
        // characters per second, each character waits 0.025 seconds.
        label.text = "";
        string text = "";
        int offset = 0;
        float nextChar = 0f;

        text = content;

        while (offset < text.Length)
        {
            if (nextChar <= Time.time)
            {
                // The rate is clamped to at least 1, so the delay never divides by zero.
                charsPerSecond = Mathf.Max(1, charsPerSecond);
                float delay = 1f / charsPerSecond;

                char c = text[offset];
                // The delay after a period, newline, exclamation mark or question mark is four
                // times longer; at 40 per second it is 0.1 seconds.
                if (c == '.' || c == '\n' || c == '!' || c == '?')
                {
                    delay *= 4f;
                }

                nextChar = Time.time + delay;
                label.text = text.Substring(0, ++offset);
            }
            yield return null;
        }


        // The full content is set at the end so the label ends with exactly the original string.
        label.text = content;

    } 
    #endregion

    #region 生成文字
    /// <summary>
    /// 生成文字
    /// </summary>
    /// <returns>The text label.</returns>
    GameObject CreateLabel()
    {
        // Creates one text label as a child, either from the label pool with its transform reset
        // or as a copy of the template.
        GameObject CurrentGo = null;

        if (usePool)
        {
            CurrentGo = labelPool.New();
            CurrentGo.transform.parent = gameObject.transform;
            CSTransform.Reset(CurrentGo.transform);
        }
        else
        {
            CurrentGo = NGUITools.AddChild(gameObject, TextLabelTemplate_);
        }
        
        //删除模板上的脚本
        UIRichText richtext = CurrentGo.GetComponent<UIRichText>();
        // Copies of the host can carry a UIRichText, which is removed at once so the child does
        // not start its own rich text build.
        if (richtext != null)
        {
            DestroyImmediate(richtext);
        }

        CurrentGo.name = "Label";

        UILabel CurrentLabel = CurrentGo.GetComponent<UILabel>();
        CurrentLabel.depth = Depth_;

        // MaxWidth mode lets labels grow in height only, while None mode lets them resize freely.
        if (resetSizeType == ResetSizeType.MaxWidth)
        {
            CurrentLabel.overflowMethod = UILabel.Overflow.ResizeHeight;
        }
        else
        {
            CurrentLabel.overflowMethod = UILabel.Overflow.ResizeFreely;
        }
        // A single line per label makes processedText return only the text that fits on the
        // current line, which the wrapping in CreateTextLabel and CreateEventLabel depends on.
        CurrentLabel.maxLineCount = 1;
        CurrentGo.SetActive(true);
        return CurrentGo;
    }
    #endregion

    /// <summary>
    /// 截取字符串
    /// </summary>
    /// <param name="iString">入参</param>
    /// <param name="iCommand">入参(分隔字符串)</param>
    /// <param name="oFirstStr">出参</param>
    /// <param name="oLastStr">出参</param>
    #region 截取字符串，截取文字->图片关键字->文字
    void CutString(string iString, string iCommand, out string oFirstStr, out string oLastStr)
    {
        // Splits at the first occurrence of the separator, without the separator; "a=b=c" gives
        // "a" and "b=c". Callers check that the separator is present, because IndexOf would
        // otherwise return -1.
        int iStart = iString.IndexOf(iCommand);

        oFirstStr = iString.Substring(0, iStart);

        oLastStr = iString.Substring(iStart + iCommand.Length, iString.Length - (iStart+iCommand.Length));
    }
    #endregion
    #endregion

    /// <summary>
    /// Raised for custom objects used as links, with the link data, the link type and the created
    /// object.
    /// </summary>
    public event Action<string, string, GameObject> CustomDataRender;

    /// <summary>
    /// Raised by ShowStrNow when a build finishes.
    /// </summary>
    public event Action RenderComplete;
}
