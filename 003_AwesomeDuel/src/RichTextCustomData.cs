using UnityEngine;
using System.Collections.Generic;

public class RichTextCustomData : BaseTextRichSymbolData
{
    public UIAtlas expressAtlas;
    public GameObject expressRoot;

    /// <summary>
    /// Filled lazily on the first GetCustomSprite call and reused afterwards; null until then.
    /// </summary>
    private Dictionary<string, GameObject> spriteDic;
    /// <summary>
    /// Holds one pool per symbol name. A pool is created on the first GetSymbolInstance call for a
    /// name, and only when a matching child object exists.
    /// </summary>
    private Dictionary<string, GameObjectPool> spritePoolDic = new Dictionary<string, GameObjectPool>();
    /// <summary>
    /// The order matters: IsSymbol returns the first listed name that matches, and
    /// ReplaceSimpleSymbol rewrites the string in this order.
    /// </summary>
    public string[] AllCustomNames;

    private void Start()
    {
    }

    private void Update()
    {
    }

    /// <summary>
    /// Returns (0,0) when no child exists for the name or the child has no UIWidget, so the size
    /// comes from the widget's width and height.
    /// </summary>
    public override Vector2 GetSize(string name)
    {
        Vector2 ret = Vector2.zero;
        var obj = GetCustomSprite(name);
        if (obj != null)
        {
            var widget = obj.GetComponent<UIWidget>();
            if (widget != null)
            {
                ret.x = widget.width;
                ret.y = widget.height;
            }
        }
        return ret;
    }

    public override bool HasSymbol(string key)
    {
        return System.Array.IndexOf(AllCustomNames, key) != -1;
    }

    /// <summary>
    /// Matches the listed names against the text starting at index. textLength is first turned into
    /// the count of remaining characters; for example, text length 8 with index 2 leaves 6, so a
    /// 6-character name can still fit. symbolName is only written on a match.
    /// </summary>
    public bool IsSymbol(string text, int index, int textLength, ref string symbolName)
    {
        int customNameCnt = this.AllCustomNames.Length;
        if (customNameCnt == 0) return false;
        textLength = textLength - index;
        for (int i = 0; i < customNameCnt; i++)
        {
            string name = AllCustomNames[i];
            int length = name.Length;
            if (length == 0 || textLength < length) continue;
            bool check = true;
            for (int j = 0; j < length; j++)
            {
                if (text[index + j] != name[j])
                {
                    check = false;
                    break;
                }
            }
            if (check)
            {
                symbolName = name;
                return true;
            }
        }
        return false;
    }

    public GameObject GetCustomSprite(string name)
    {
        // The first call scans the children once for every listed name. Names with no matching
        // child never enter the cache, so they keep returning null.
        if (spriteDic == null)
        {
            spriteDic = new Dictionary<string, GameObject>();
            foreach (var allName in AllCustomNames)
            {
                var obj = GameUtils.FindGameObjectInChildrenByName(this.gameObject, allName);
                if (obj != null)
                {
                    Util.TryAddValue(spriteDic, allName, obj);
                }
            }
        }
        if (spriteDic.ContainsKey(name)) return spriteDic[name];
        return null;
    }

    public override GameObject GetSymbolInstance(string name, Transform parent)
    {
        // If no prototype is found, no pool is cached, the method returns null, and the next call
        // tries again.
        if (!spritePoolDic.ContainsKey(name))
        {
            var obj = GetCustomSprite(name);
            if (obj != null)
            {
                spritePoolDic[name] = new GameObjectPool(obj);
                spritePoolDic[name].storeType = GameObjectPool.StoreType.Enable;
            }
        }
        if (spritePoolDic.ContainsKey(name))
        {
            var temp = spritePoolDic[name].New();
            if (temp != null)
            {
                // Falls back to this object as the parent, then resets the local transform so the
                // instance starts at its default transform under its new parent.
                if (parent != null) temp.transform.parent = parent;
                else temp.transform.parent = this.transform;
                CSTransform.Reset(temp.transform);
            }
            return temp;
        }
        return null;
    }

    public override void RecoverySymbolInstance(string name, GameObject go)
    {
        // Objects whose name has no pool are ignored and stay as they are.
        if (spritePoolDic.ContainsKey(name))
        {
            spritePoolDic[name].Store(go);
        }
    }

    public override string ReplaceSimpleSymbol(string str)
    {
        // Null or empty input gives string.Empty.
        if (string.IsNullOrEmpty(str)) return string.Empty;
        string ret = str;
        foreach (var allName in AllCustomNames)
        {
            if (string.IsNullOrEmpty(allName)) continue;
            // For example, "hi:)" with the name ":)" becomes "hi[custom=:)][/custom]".
            ret = ret.Replace(allName, string.Format("[custom={0}][/custom]", allName));
        }
        return ret;
    }
}
