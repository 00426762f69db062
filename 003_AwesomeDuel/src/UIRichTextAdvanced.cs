using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A widget showing BBCode rich text (labels, sprites, textures, links) laid out by RichTextFormat
/// into its content tree. ApplyString and ApplyContentInfo add a box at the end (back) or the start;
/// with storageText the added text is kept in text. Draw sizes the widget to its content. The
/// scroll calls move the scroll view it sits in; a click on a link's place (a child of "links",
/// named by its url) hands its url to OnURLClickAction.
/// </summary>
public class UIRichTextAdvanced : UIWidget
{
    public RichTextFormat.TextRootInfo content = new RichTextFormat.TextRootInfo();
    public float spriteSizeScale = 1f;
    public float CustomSizeScale = 1f;
    public BaseTextRichSymbolData[] extendSymbolDatas;
    public GameObjectPool LabelPool;
    public GameObjectPool SpritePool;
    public GameObjectPool TexturePool;
    public UILabel labelTemp;
    public UIWidget bg;
    public RichTextFormat.MaxLineCutType CutType = RichTextFormat.MaxLineCutType.CutTop;
    public int maxLine = 0;
    public bool storageText = false;
    public UIAtlas atlas;
    public RichTextFormat.Overflow overflowMethod = RichTextFormat.Overflow.ResizeHeight;
    public Action<string> OnURLClickAction;

    string mText = string.Empty;

    public string text
    {
        get { return mText; }
        set
        {
            Clear();
            ApplyString(value, true, true);
            mText = value ?? string.Empty;
        }
    }

    /// <summary>Points RichTextFormat's shared settings at this widget before it formats.</summary>
    void Setup()
    {
        if (labelTemp == null) labelTemp = GetComponentInChildren<UILabel>(true);
        if (labelTemp == null)
        {
            GameObject go = NGUITools.AddChild(gameObject);
            go.name = "labelTemp";
            labelTemp = go.AddComponent<UILabel>();
            go.SetActive(false);
        }
        content.MaxWidth = width;
        // The widget takes its content's height (Draw), so the content has no height to keep within.
        content.MaxHeight = int.MaxValue;
        content.overFlow = overflowMethod;
        RichTextFormat.labelTemp = labelTemp;
        RichTextFormat.atlas = atlas;
        RichTextFormat.externSymbolDatas = extendSymbolDatas;
        RichTextFormat.pivot = pivot;
    }

    public RichTextFormat.TextContentInfo ApplyString(string str, bool back, bool draw = true)
    {
        Setup();
        RichTextFormat.TextContentInfo info = RichTextFormat.Format(str ?? string.Empty, content, RichTextFormat.FormatType.BBCode, back);
        RichTextFormat.Layout(content);
        if (storageText) mText = back ? mText + str : str + mText;
        if (draw) Draw();
        return info;
    }

    public void ApplyContentInfo(RichTextFormat.TextContentInfo info, bool back, bool draw = true)
    {
        if (info == null) return;
        Setup();
        RichTextFormat.Format(info, content, back);
        RichTextFormat.Layout(content);
        if (draw) Draw();
    }

    public void RemoveTextContentInfo(RichTextFormat.TextContentInfo info)
    {
        if (info == null) return;
        content.RemoveSymbol(info);
        RichTextFormat.Layout(content);
    }

    public void Clear()
    {
        content.Clear();
        mText = string.Empty;
        Draw();
    }

    /// <summary>Sizes the widget (and its background) to the laid-out content, and places its links.</summary>
    public void Draw()
    {
        if (overflowMethod == RichTextFormat.Overflow.ResizeFreely) width = Mathf.Max(1, content.borderWidth);
        height = Mathf.Max(1, content.borderHeight);
        if (bg != null)
        {
            bg.width = width;
            bg.height = height;
        }
        DrawLinks();
        MarkAsChanged();
    }

    /// <summary>
    /// Each link of the content has a clickable place under "links", named by its url, where the
    /// link is laid out; a click on it hands the url to OnURLClickAction.
    /// </summary>
    void DrawLinks()
    {
        Dictionary<string, RichTextFormat.TextSymbolInfo> found = new Dictionary<string, RichTextFormat.TextSymbolInfo>();
        Dictionary<string, Vector3> places = new Dictionary<string, Vector3>();
        FindLinks(content, Vector3.zero, found, places);
        Transform links = transform.Find("links");
        if (links == null)
        {
            if (found.Count == 0) return;
            links = NGUITools.AddChild(gameObject).transform;
            links.name = "links";
        }
        for (int i = links.childCount - 1; i >= 0; --i)
        {
            Transform link = links.GetChild(i);
            if (found.ContainsKey(link.name)) continue;
            // Taken out at once: its object goes at the end of the frame.
            link.SetParent(null, false);
            NGUITools.Destroy(link.gameObject);
        }
        foreach (KeyValuePair<string, RichTextFormat.TextSymbolInfo> pair in found)
        {
            Transform link = links.Find(pair.Key);
            if (link == null)
            {
                link = NGUITools.AddChild(links.gameObject).transform;
                link.name = pair.Key;
                string url = pair.Key;
                UIEventListener.Get(link.gameObject).onClick = delegate { if (OnURLClickAction != null) OnURLClickAction(url); };
            }
            link.localPosition = places[pair.Key];
            BoxCollider box = link.GetComponent<BoxCollider>() ?? link.gameObject.AddComponent<BoxCollider>();
            box.size = new Vector3(pair.Value.borderWidth, pair.Value.borderHeight, 1f);
        }
    }

    static void FindLinks(RichTextFormat.TextContentInfo box, Vector3 origin, Dictionary<string, RichTextFormat.TextSymbolInfo> found, Dictionary<string, Vector3> places)
    {
        foreach (RichTextFormat.TextLineInfo line in box.lines)
            foreach (RichTextFormat.TextSymbolInfo symbol in line.symbols)
            {
                Vector3 at = origin + symbol.position;
                if (!string.IsNullOrEmpty(symbol.url) && !found.ContainsKey(symbol.url))
                {
                    found[symbol.url] = symbol;
                    places[symbol.url] = at;
                }
                if (symbol is RichTextFormat.TextContentInfo) FindLinks((RichTextFormat.TextContentInfo)symbol, at, found, places);
            }
    }

    UIScrollView scrollView { get { return NGUITools.FindInParents<UIScrollView>(gameObject); } }

    public void ScrollToTop(bool animate)
    {
        UIScrollView sv = scrollView;
        if (sv != null) sv.SetDragAmount(0f, 0f, false);
    }

    public void ScrollToBottom(bool animate)
    {
        UIScrollView sv = scrollView;
        if (sv != null) sv.SetDragAmount(0f, 1f, false);
    }

    /// <summary>Whether the scroll view shows the top (top) or the bottom of the text.</summary>
    public bool IsScrollToTopAndBottom(bool top = false)
    {
        UIScrollView sv = scrollView;
        if (sv == null || sv.panel == null) return true;
        Bounds b = sv.bounds;
        Vector4 cr = sv.panel.finalClipRegion;
        if (top) return b.max.y <= cr.y + cr.w * 0.5f + 1f;
        return b.min.y >= cr.y - cr.w * 0.5f - 1f;
    }

    /// <summary>Whether the symbol stands inside the clip of the panel above it.</summary>
    public bool IsVisable(RichTextFormat.TextSymbolInfo sym)
    {
        if (sym == null) return false;
        UIScrollView sv = scrollView;
        if (sv == null || sv.panel == null) return true;
        Vector3 p = sv.transform.InverseTransformPoint(transform.TransformPoint(sym.position));
        Vector4 cr = sv.panel.finalClipRegion;
        return p.y - sym.borderHeight <= cr.y + cr.w * 0.5f && p.y >= cr.y - cr.w * 0.5f;
    }
}
