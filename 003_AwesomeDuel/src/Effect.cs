/*
 * Wraps a Lua-driven visual effect. Awake creates a LuaComponet from the attached text asset and
 * runs the extra scriptsText through the Lua DoScript function. The setters push the index, user,
 * target and targets into Lua properties, and AddAssets hands each entry of objs to the Lua
 * addAsset function at most once per component.
 */
using UnityEngine;
using SLua;

//特效
public class Effect : MonoBehaviour
{
    public TextAsset luatext;
    public string scriptsText;

    private LuaComponet luaComp;

    public UnityEngine.Object[] objs;

    void Awake()
    {
        // luatext must be assigned before Awake, since its text is read here.
        luaComp = gameObject.AddComponent<LuaComponet>();
        luaComp.SetLuaString(luatext.text);

        DoScript(scriptsText);
    }

    bool isAdded = false;

	void Start()
	{

	}

    public void SetIndex(int nIndex)
    {
        if (luaComp == null)
        {
            return;
        }
        luaComp.SetProperty("index", nIndex);
    }

    public void SetUser(GameObject go)
    {
        if (luaComp == null)
        {
            return;
        }

        luaComp.SetProperty("actor", go);
    }

    public void SetTarget(GameObject go)
    {
        if (luaComp == null)
        {
            return;
        }

        luaComp.SetProperty("target", go);
    }

    public void SetTargets(GameObject[] targets)
    {
        if (luaComp == null)
        {
            return;
        }

        luaComp.SetProperty("targets", targets);
    }

    public void DoScript(string script)
    {
        if (luaComp == null)
        {
            return;
        }
        if (!string.IsNullOrEmpty(script))
        {
            luaComp.CallSelfLuaFunction("DoScript", script);
        }
    }

    public void AddAssets()
    {
        if (isAdded)
        {
            return;
        }

        isAdded = true;

        if (luaComp == null)
        {
            return;
        }

        // index counts every entry, so an empty slot gets a fallback name built from its position;
        // for example, an empty third slot is named invalidName followed by 2.
        int index = 0;
        foreach (var o in objs)
        {
            if (o == null)
            {
                Debug.LogError("Effect AddAssets: o == null");
                luaComp.CallSelfLuaFunction("addAsset", "invalidName" + index, o);
            }
            else
            {
                luaComp.CallSelfLuaFunction("addAsset", o.name, o);
            }
            ++index;
        }
    }
}
