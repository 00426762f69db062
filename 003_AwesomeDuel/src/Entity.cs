using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Base of the scene's living things (actors, players, monsters): holds the body instance
/// (EntityRoot) and its skeleton (its "BoneRoot" child), finds bones by name, hangs objects on
/// bones, and hears the graphics level change (GameSetting.OnGraphicsLevelChanged) while it
/// exists.
/// </summary>
public class Entity : MonoBehaviour
{
    public GameObject EntityRoot;

    public GameObject BonesRoot
    {
        get
        {
            if (EntityRoot == null)
            {
                return gameObject;
            }
            GameObject bones = GameUtils.FindGameObjectInChildrenByName(EntityRoot, "BoneRoot");
            return bones != null ? bones : EntityRoot;
        }
    }

    /// <summary>Puts go on the bone of that name (on the body when there is no such bone).</summary>
    public void AttachToEntity(string boneName, GameObject go)
    {
        Transform bone = GetBone(boneName);
        Transform parent = bone != null ? bone : BonesRoot.transform;
        go.transform.SetParent(parent, false);
    }
    private Dictionary<string, Transform> mBones = new Dictionary<string, Transform>();

    protected virtual void Awake()
    {
        WeakAction.Add<int>(GameSetting.OnGraphicsLevelChanged, OnGraphicsLevelChanged);
    }

    public virtual void OnGraphicsLevelChanged(int nLevel)
    {
    }

    public virtual void OnDestroy()
    {
        WeakAction.Remove<int>(GameSetting.OnGraphicsLevelChanged, OnGraphicsLevelChanged);
        mBones.Clear();
    }

    /// <summary>Shows the entity (activates its object).</summary>
    public void Show()
    {
        gameObject.Show();
    }

    /// <summary>Hides the entity (deactivates its object).</summary>
    public void Hide()
    {
        gameObject.Hide();
    }

    /// <summary>
    /// Indexes the skeleton's bones by name (the first of a name wins), forgetting those of a body
    /// that was replaced.
    /// </summary>
    public void CollectBones()
    {
        mBones.Clear();
        foreach (Transform bone in BonesRoot.GetComponentsInChildren<Transform>(true))
        {
            if (!mBones.ContainsKey(bone.name))
            {
                mBones[bone.name] = bone;
            }
        }
    }

    /// <summary>The child transform of that name, at any depth (null when there is none).</summary>
    public Transform GetBone(string name)
    {
        Transform bone;
        if (mBones.TryGetValue(name, out bone) && bone != null)
        {
            return bone;
        }
        GameObject go = GameUtils.FindGameObjectInChildrenByName(gameObject, name);
        bone = go == null ? null : go.transform;
        if (bone != null)
        {
            mBones[name] = bone;
        }
        return bone;
    }
}
