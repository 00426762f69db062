/*
 * Binds a Lua script to a GameObject. The script comes from a TextAsset or a path run through
 * LuaManager, and the table it returns becomes the instance. The component sets the table's go
 * field and caches its Update, FixedUpdate and LateUpdate for per-frame calls. Lifecycle calls
 * (Awake, Start, OnEnable, OnDisable, OnDestroy) go to same-named table functions with the table
 * as self. On destroy it disposes the cached functions and asks LuaManager to collect garbage.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using SLua;


[CustomLuaClass]
public class LuaComponet : MonoBehaviour {

    public TextAsset luaString;
    public string LuaPath;

    private LuaFunction updateFunction;
    private LuaFunction fixedUpdateFunction;
    private LuaFunction lateUpdateFunction;
    private LuaTable table;

    private LuaManager manager;
    /// <summary>
    /// Shared by every instance as scratch space for self-first argument lists, and cleared on each
    /// use.
    /// </summary>
    private static ArrayList tempList = new ArrayList();

    public object luaObject {
        get { return table; }
    }

    private void Awake()
    {
        manager = SingletonMonoBehaviour<LuaManager>.instance;
        
        RefreshLua();

    }

    /// <summary>
    /// A TextAsset takes priority over LuaPath. With neither set, nothing loads and every Lua call
    /// returns null.
    /// </summary>
    public void RefreshLua()
    {
        if (luaString != null)
        {
            SetLuaString(luaString.text);
        }
        else if (!string.IsNullOrEmpty(LuaPath))
        {
            SetLuaPath(LuaPath);
        }
    }

    /// <summary>
    /// Returns false and keeps the previously cached functions when the file gives no table.
    /// Otherwise it replaces the table, caches the per-frame functions again, sets go and calls the
    /// script's Awake.
    /// </summary>
    public bool SetLuaPath(string path) {
        LuaPath = path;
		table = (LuaTable)manager.DoFile(LuaPath);
        if (table == null)
            return false;
        updateFunction = GetLuaFunction("Update");
        fixedUpdateFunction = GetLuaFunction("FixedUpdate");
        lateUpdateFunction = GetLuaFunction("LateUpdate");

        SetProperty("go", gameObject);
        //唤醒调用
        CallSelfLuaFunction("Awake");

        return true;
    }

    public void SetLuaString(string lua) {

		table = (LuaTable)manager.DoString(lua);
        if (table != null)
        {

            updateFunction = GetLuaFunction("Update");
            fixedUpdateFunction = GetLuaFunction("FixedUpdate");
            lateUpdateFunction = GetLuaFunction("LateUpdate");
            SetProperty("go", gameObject);

            //唤醒调用
            CallSelfLuaFunction("Awake");
        }

    }

    private void Start()
    {
        CallSelfLuaFunction( "Start" );
    }

    void registerHandler()
    {
        Singleton<EventManager>.instance.DispatchEvent(Singleton<EventManager>.instance.gameStateChange, GameState.Register);
    }

    void loginHandler()
    {
        SingletonBehaviour<GameManager>.instance.SetState(GameState.WorldMap);
    }

    /// <summary>
    /// The cached functions get the table as their only argument, matching Lua method-style
    /// definitions.
    /// </summary>
    void Update()
    {
        if (updateFunction != null)
            updateFunction.call(table);
    }

    private void FixedUpdate()
    {
        if (fixedUpdateFunction != null)
            fixedUpdateFunction.call(table);
    }

    private void LateUpdate()
    {
        if (lateUpdateFunction != null)
            lateUpdateFunction.call(table);
    }

    public void SetProperty(string propertyName, object obj) {
        if (table != null)
            table[propertyName] = obj;
    }

    public object GetProperty(string propertyName) {
        if (table != null)
            return (object)table[propertyName];
        return null;
    }

    /// <summary>
    /// Unlike CallSelfLuaFunction, this passes args as given with no self. It returns null when the
    /// table or the function is missing.
    /// </summary>
    public object CallLuaFunction(string funcname, params object[] args)
    {
        LuaFunction func = GetLuaFunction(funcname);
        if (func != null)
        {
            return func.call(args);
        }
        return null;
    }

    public bool HasSelfLuaFunction(string funcname)
    {
        LuaFunction func = GetLuaFunction(funcname);
        return func != null;
    }

    //调用自己函数，自带self
    public object CallSelfLuaFunction(string funcname, params object[] args)
    {
        LuaFunction func = GetLuaFunction(funcname);
        if (func != null)
        {
            // Builds the table followed by the args, so calling Foo with 1 and 2 passes table, 1,
            // 2, the same as a Lua self call.
            tempList.Clear();
            tempList.AddRange(args);
            tempList.Insert(0, luaObject);
            return func.call(tempList.ToArray());
        }

        return null;
    }

    public LuaFunction GetLuaFunction(string funcname)
    {
        if (table != null)
        {
            return (LuaFunction)(table[funcname]);
        }

        return null;
    }

    /// <summary>
    /// The script's OnDestroy runs first, while the table is still set. Only after that are the
    /// per-frame functions disposed and cleared.
    /// </summary>
    void OnDestroy() {

        CallSelfLuaFunction("OnDestroy");


        if (updateFunction != null) { updateFunction.Dispose(); updateFunction = null; }

        if (fixedUpdateFunction != null) { fixedUpdateFunction.Dispose(); fixedUpdateFunction = null; }

        if (lateUpdateFunction != null) { lateUpdateFunction.Dispose(); lateUpdateFunction = null; }

        table = null;
        
        if(manager){
            manager.GC();
            manager = null;
        }

    }

    void OnDisable() {
        CallSelfLuaFunction( "OnDisable" );
    }

    void OnEnable() {
        CallSelfLuaFunction( "OnEnable" );
    }

}
