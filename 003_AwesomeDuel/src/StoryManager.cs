/*
 * Runs one story scene at a time from a cached prefab carrying a Lua component and a Story
 * component. Creating a story destroys any previous one, hides the main and UI cameras and the
 * scene root, parents the instance under this manager and points its Lua script at a path built
 * from the id; destroying restores what was hidden. While a story is on, the world map panel is
 * hidden whenever it is added.
 */
using UnityEngine;

public class StoryManager : SingletonMonoBehaviour<StoryManager>
{
    /// <summary>
    /// Set to -1 after a story is destroyed.
    /// </summary>
    int storyID;
    GameObject goStory;

    protected override void Awake()
    {
        base.Awake();

        WeakAction.Add<string>(UIManager.instance.OnPanelAddAction, OnPanelAddHandler);
    }

    public GameObject CreateStory(int id, bool bNeedRecord = true)
    {
        // Asking for the story already in place returns the existing instance without rebuilding
        // it.
        if (storyID == id)
            return goStory;

        if (goStory != null)
        {
            DestroyStory(storyID);
        }

        GameObject prefab = SingletonMonoBehaviour<AvatarLoader>.
            instance.GetAssetFromCaches(PathSetting.AvatarPath + "story");

        // Returns before anything is hidden, so a missing prefab leaves cameras and scene
        // untouched.
        if (null == prefab)
            return null;
        goStory = Instantiate(prefab);
        LuaComponet luaComponet = goStory.GetComponent<LuaComponet>();
        Story storyComponet = goStory.GetComponent<Story>();

        // An instance lacking either component is discarded; cameras are still untouched because
        // hiding happens only after this check.
        if (luaComponet == null || storyComponet == null)
        {
            Destroy(goStory);
            goStory = null;
            return null;
        }

        CameraManager.instance.HideMainCamera();
        CameraManager.instance.HideUICamera();
        RalsavoSceneManager.instance.HideRoot();

        Utility.Attach(this.gameObject, goStory);
        CSTransform.Reset(goStory.transform);

        // The id is zero-padded to four digits, so story 12 uses game/story/0012.
        string luaPath = string.Format("game/story/{0:D4}", id);
        luaComponet.SetLuaPath(luaPath);

        storyComponet.Init(bNeedRecord);

        storyID = id;

        return goStory;
    }

    void OnPanelAddHandler(string panelName)
    {
        if (IsOn() && panelName == UIPath.WorldMapPanel)
        {
            UIManager.instance.HideUI(panelName);
        }
    }

    public void DestroyStory()
    {
        DestroyStory(storyID);
    }
    public void DestroyStory(int id)
    {
        // A non-matching id is ignored, so callers cannot close a newer story with a stale id.
        if (storyID != id)
            return;

        // Scene root and cameras are shown back behind existence checks, since this may run while
        // those managers are gone.
        if (RalsavoSceneManager.hasInstance())
            RalsavoSceneManager.instance.ShowRoot();

        if (CameraManager.instance != null)
        {
            CameraManager.instance.ShowMainCamera();
            CameraManager.instance.ShowUICamera();
        }

        if (goStory != null)
        {
            Destroy(goStory);
            goStory = null;
        }

        storyID = -1;
    }

    public bool IsOn()
    {
        return goStory != null;
    }

    public void FadeIn(System.Action ending)
    {
        if (goStory == null)
            return;

        Story story = goStory.GetComponent<Story>();

        if (story != null)
            story.FadeIn(ending);
    }
    public void FadeOut(System.Action ending)
    {
        if (goStory == null)
            return;

        Story story = goStory.GetComponent<Story>();

        if (story != null)
            story.FadeOut(ending);
    }
};
