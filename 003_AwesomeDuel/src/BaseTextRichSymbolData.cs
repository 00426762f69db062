/*
 * Base component for rich-text symbol lookup whose virtual methods do nothing by default: the text
 * comes back unchanged, no key matches, the size is zero and no instance is made. Subclasses
 * override them.
 */
using UnityEngine;

public class BaseTextRichSymbolData : MonoBehaviour
{
    public virtual string ReplaceSimpleSymbol(string str) { return str; }

    public virtual bool HasSymbol(string key) { return false; }

    public virtual Vector2 GetSize(string key) { return Vector2.zero; }

    public virtual GameObject GetSymbolInstance(string key , Transform parent ) { return null; }

    public virtual void RecoverySymbolInstance(string key, GameObject go) { }
}
