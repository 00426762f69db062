/*
 * Gives Lua scripts one static entry point into the game's systems: it creates, dresses and
 * removes characters and monsters, loads and plays body, face, camera and other animations, and
 * runs stories, dialogs, comics, tutorial guides, rewards and mission requests. Most methods get a
 * manager singleton and forward their arguments to it. Methods that take a GameObject first look
 * up the component they need (Actor, Player, Monster, Entity, Animation, Story) and return
 * quietly, or return null or Vector3.zero, when it is missing. Animation clips are cached in
 * AnimationManager by id and gender or by name, so the Load, Add or Register step must run before
 * the matching Get or Play call. Longer work, such as the mission match request and the
 * DynamicBone pause, runs as coroutines on the shared CoroutineProvider.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using SLua;

/// <summary>
/// The SLua CustomLuaClass attribute marks this class for binding generation, so its public members
/// can be called from Lua.
/// </summary>
[CustomLuaClassAttribute]
public class LuaOutputInterface
{
    public static float startTime = 0;

    //获取游戏时间
    public static int GetSeverTime()
    {
        // Converts nothing itself; the value is whatever second count TimeManager reports for the
        // server clock.
        return Singleton<TimeManager>.instance.GetServerSeconds();
    }
    //获取角色创建时间
    public static int GetCreateRoleTime()
    {
        // Reads through myPlayerData and two publicInfo levels, and the (int) cast narrows the
        // stored creation time to the int that Lua receives.
        return (int)SingletonMonoBehaviour<RoleManager>.instance.myPlayerData.publicInfo.publicInfo.nRoleCreateTime;//角色创建时间
    }

    //判断游戏是否在运行
    public static bool InGame
    {
        get
        {
            return true;
        }
    }

    //判断对象是否有效
    public static bool IsNull(UnityEngine.Object obj)
    {
        // The comparison uses UnityEngine.Object's equality operator, so an object that has been
        // destroyed also returns true here, not only a null reference.
        return (obj == null);
    }

    public static void onEffectEnd(int nIndex)
    {
        // The call is skipped when EffectManager.instance is null, so an effect-end event that
        // arrives without a manager does nothing.
        if (EffectManager.instance != null)
        {
            EffectManager.instance.OnEffectEnd(nIndex);
        }
    }

    //副本退出到房间界面
    public static void MissionExitRoom()
    {
        // Only forwards to GameManager.PreState; GameManager decides which state is entered.
        GameManager.instance.PreState();
    }

    /// <param name="id">怪物ID</param>
    public static GameObject CreateMonster(int id, GameObject root)
    {
        // Defaults to the layer named "Entity"; LayerMask.NameToLayer returns -1 if the project
        // defines no layer with that name.
        return CreateMonster(id, root, LayerMask.NameToLayer("Entity"));
    }

    public static GameObject CreateMonster(int id, GameObject root, int layer)
    {
        // The argument order differs from this method's own order (layer comes before root). A
        // null Monster becomes a null GameObject, so Lua has one check to make.
        Monster m = EntityManager.instance.CreateMonster(id, layer, root);
        if(m == null)
        {
            return null;
        }

        return m.gameObject;
    }

    //设置角色形象

    public static GameObject CreateMyPlayer(GameObject root, bool hasSpecialIdle)
    {
        // Uses the same "Entity" layer default as CreateMonster.
        return CreateMyPlayer(root, LayerMask.NameToLayer("Entity"), hasSpecialIdle);
    }

    public static GameObject CreateMyPlayer(GameObject root, int layer, bool hasSpecialIdle)
    {
        // This check and the one on publicInfo make the method return null, rather than throw,
        // while the local role data is not yet loaded.
        if (SingletonMonoBehaviour<RoleManager>.instance.myPlayerData == null)
        {
            return null;
        }
        PlayerPublicInfo info = SingletonMonoBehaviour<RoleManager>.instance.myPlayerData.publicInfo;
        if(info == null)
        {
            return null;
        }
        //判断是否穿了舞台套装，如果有穿上舞台套装
        if (Singleton<AvatarStyleProxy>.instance.lastGradeAvatars != null && Singleton<AvatarStyleProxy>.instance.lastGradeAvatars.Count > 0)
        {
            GameObject player = CreatePlayer(root, info.Gender, layer, hasSpecialIdle);
            if (player != null)
            {
                List<uint> avatars = new List<uint>();
                for(int i = 0; i < Singleton<AvatarStyleProxy>.instance.lastGradeAvatars.Count; i++)
                {
                    // nItemID is cast to uint because Wear takes a list of uint item IDs.
                    avatars.Add((uint)Singleton<AvatarStyleProxy>.instance.lastGradeAvatars[i].nItemID);
                }
                Wear(player, avatars);
                return player;
            }
        }
        else
        {
            GameObject player = CreatePlayer(root, info.Gender, layer, hasSpecialIdle);
            if (player != null)
            {
                Wear(player, info.avatarList);
                return player;
            }
        }
        // Reached only when CreatePlayer failed in whichever branch ran.
        return null;
    }

    /// <summary>
    /// Unlike CreateMyPlayer, this never uses the role's own avatarList: the body is always created
    /// from the role's gender, and only the stage outfit list is considered for clothing.
    /// </summary>
    public static GameObject CreatePlayerAvatarStyle(GameObject root, int layer, bool hasSpecialIdle)
    {
        if (SingletonMonoBehaviour<RoleManager>.instance.myPlayerData == null)
        {
            return null;
        }
        PlayerPublicInfo info = SingletonMonoBehaviour<RoleManager>.instance.myPlayerData.publicInfo;
        if (info == null)
        {
            return null;
        }
        GameObject player = CreatePlayer(root, info.Gender, layer, hasSpecialIdle);
        // When lastGradeAvatars is null, the created player is still returned, without the stage
        // avatars worn.
        if (player != null && Singleton<AvatarStyleProxy>.instance.lastGradeAvatars != null)
        {
            // If lastGradeAvatars exists but is empty, Wear is still called, with an empty list.
            List<uint> avatars = new List<uint>();
            foreach(var item in Singleton<AvatarStyleProxy>.instance.lastGradeAvatars)
            {
                avatars.Add((uint)item.nItemID);
            }
            Wear(player, avatars);
            return player;
        }
        return player;
    }

    public static GameObject CreatePlayer(GameObject root, uint gender, int layer, bool hasSpecialIdle)
    {
        // EntityManager builds the body for the given gender on the given layer under root; gender
        // decides which model and animation set are used.
        Player player = EntityManager.instance.CreatePlayer(gender, layer, root);
        if (player != null)
        {
            // The flag is stored before Idle() runs, so the first idle already sees the requested
            // value.
            player.HaveSpecialIdle = hasSpecialIdle;
            player.Idle();
            return player.gameObject;
        }
        return null;
    }

    public static GameObject CreateDancePlayer(int index)
    {
        // Each check returns null for a missing piece of game info. For example, with two player
        // infos an index of 2 fails the length check, while 0 or 1 go on to create a player.
        if (SingletonMonoBehaviour<GamePlayManager>.instance.mGameInfo == null )
        {
            return null;
        }
        if (SingletonMonoBehaviour<GamePlayManager>.instance.mGameInfo.playerInfos == null)
        {
            return null;
        }
        if (SingletonMonoBehaviour<GamePlayManager>.instance.mGameInfo.playerInfos.Length <= index)
        {
            return null;
        }

        PlayerPublicInfo pubInfo = SingletonMonoBehaviour<GamePlayManager>.instance.mGameInfo.playerInfos[index];
        // Dance players are built by StageManager from the player's public info, not by
        // EntityManager as in CreatePlayer.
        Player p = StageManager.instance.CreatePlayer(pubInfo, false);
        return p.gameObject;
    }

    public static void SetActorHasSpecialIdle(GameObject go, bool hasSpecialIdle)
    {
        if(go == null)
        {
            return;
        }
        Actor actor = go.GetComponent<Actor>();
        if(actor == null)
        {
            return;
        }
        // Only stores the flag; unlike CreatePlayer this does not call Idle, so nothing is
        // replayed here.
        actor.HaveSpecialIdle = hasSpecialIdle;
    }
    public static void RemoveEntity(GameObject go)
    {
        // The GameObject is handed to EntityManager, which decides how the entity is released.
        EntityManager.instance.RemoveEntity(go);
    }

    public static void Wear(GameObject go, uint[] avatars)
    {
        // The array is copied into a new List<uint> so the list overload does the work; a null
        // array makes the List constructor throw ArgumentNullException.
        Wear(go, new List<uint>(avatars));
    }

    public static void Wear(GameObject go, List<uint> avatars)
    {
        if (go == null)
        {
            return;
        }
        // Null go or a missing Actor component both end the call with nothing worn.
        Actor actor = go.GetComponent<Actor>();
        if (actor == null)
        {
            return;
        }
        actor.Wear(avatars, true);
    }

    /// <summary>
    /// 获取骨骼
    /// </summary>
    public static Transform GetBone(GameObject go, string boneName)
    {
        if(go == null)
        {
            return null;
        }
        // Looks up the Entity component, so this works on any object that has one attached.
        Entity entity = go.GetComponent<Entity>();
        if(entity == null)
        {
            return null;
        }
        return entity.GetBone(boneName);
    }
    public static void SetShadow(GameObject go)
    {
        if(go == null)
        {
            return;
        }
        Player player = go.GetComponent<Player>();
        if(player == null)
        {
            return;
        }
        // The shadow type is reset to Actor.DefaultShadowType before ResetShadow runs, so
        // ResetShadow works from the default type.
        player.shadowType = Actor.DefaultShadowType;
        player.ResetShadow();
    }
    //播放粒子特效
    public static void PlayParticle(GameObject go, bool loop)
    {
        // loop picks PlayLoop, otherwise PlayOnce; go is passed on without a null check.
        if (loop)
        {
            ParticleAndAnimation.PlayLoop(go);
        }
        else
        {
            ParticleAndAnimation.PlayOnce(go);
        }
    }

    public static void ShowAskForFriend(int levelId, System.Action<int> resultAction )
    {
        FriendManager.instance.ShowAskForFriend(levelId, resultAction);
        // The restore flag is set after the request opens; Fixup sets the same flag, which
        // MissionProxy reads elsewhere.
        Singleton<MissionProxy>.instance.isNeedRestorePanel = true;
    }

    public static void TakeOverMusicBox(bool bTake)
    {
        // Does nothing when no MusicBoxManager instance exists.
        if (MusicBoxManager.hasInstance())
        {
            MusicBoxManager.instance.TakeOverControl(bTake);
        }
    }

    public static void PlayBG(string bgName, bool loop)
    {
        AudioManager.instance.PlayBG(bgName, loop);
    }

    public static void PlayOtherBG(string bgName, bool loop)
    {
        AudioManager.instance.PlayOtherBG(bgName, loop);
    }

    public static int PlaySoundEffect(string audioName,System.Action<float> OnLoadedSoundEffect)
    {
        // The callback is handed to AudioManager with a float argument once the sound is loaded;
        // the returned value is the constant 1, not anything AudioManager reports.
        AudioManager.instance.PlayCommonSoundEffect(audioName, true, OnLoadedSoundEffect);
        return 1;
    }

    public static int PlaySoundEffect(string audioName)
    {
        // Same call as the overload above, but with no load callback.
        AudioManager.instance.PlayCommonSoundEffect(audioName, true, null);
        return 1;
    }

    public static void StopSoundEffect(int nIndex)
    {
        // nIndex is passed straight to AudioManager, which decides what it matches.
        AudioManager.instance.StopSoundEffect(nIndex);
    }

    //角色信息列表面板
    public static void ShowPlayerListPanel()
    {
        Singleton<PlayerListProxy>.instance.Show();
    }

    /// <summary>
    /// 游戏结束之后开始跳舞
    /// </summary>
    public static void PlayDanceIdle(GameObject go)
    {
        if(go == null)
        {
            return;
        }
        Player player = go.GetComponent<Player>();
        if(player == null)
        {
            return;
        }
        // Plays the post-game dance idle on the Player; objects without a Player component are
        // ignored.
        player.DanceIdle();
    }

    public static void SetGameObjectLayer(GameObject go, string layerName)
    {
        if(go == null)
        {
            return;
        }
        // The layer is looked up by name, so an undefined name gives -1 from LayerMask.NameToLayer
        // before it reaches CSTransform.SetLayer.
        CSTransform.SetLayer(go.transform, LayerMask.NameToLayer(layerName), true);
    }
    #region Animation

    /// <summary>
    /// 加载人物动画资源
    /// </summary>
    public static void LoadActorAnimation(GameObject go, int id)
    {
        if(go == null)
        {
            return;
        }
        Actor actor = go.GetComponent<Actor>();
        if(actor == null)
        {
            return;
        }
        // The clip is cached in AnimationManager under id plus the actor's gender, which is why
        // the Actor is needed; GetActorAnimation and RemoveActorAnimation later use the same key.
        AnimationManager.instance.LoadActorAnimationClip(id, actor.mGender);
    }

    //移除人物动作
    public static void RemoveActorAnimation(int id, int gender)
    {
        // gender arrives as int and is cast to uint, so Lua should pass the value GetGender
        // returned for the same actor to match the loaded key.
        if(AnimationManager.hasInstance())
        {
            AnimationManager.instance.RemoveActorAnimation(id, (uint)gender);
        }
    }

    /// <summary>
    /// 获取人物动画
    /// </summary>
    public static AnimationClip GetActorAnimation(GameObject go, int id)
    {
        if(go == null)
        {
            return null;
        }
        Actor actor = go.GetComponent<Actor>();
        if(actor == null)
        {
            return null;
        }

        // Asks the Actor itself for the clip, so the lookup uses that actor's gender without Lua
        // passing it.
        return actor.GetActorAnimationClipBy(id);
    }

    /// <summary>
    /// 机械舞不需要调用RemoveActorAnimation
    /// </summary>
    public static void AddDance(int id)
    {
        // Only registers the id; nothing is loaded until LoadDances runs, so the order is AddDance
        // for each id, then LoadDances, then RemoveAllDances to release them.
        AnimationManager.instance.AddDance(id);
    }

    /// <summary>
    /// 启动允许加载线程，加载已经add过的动作
    /// </summary>
    public static void LoadDances()
    {
        AnimationManager.instance.LoadDances();
    }

    /// <summary>
    /// 移除所有机械舞
    /// </summary>
    public static void RemoveAllDances()
    {
        // Like the other Remove calls, this only acts when an AnimationManager instance exists.
        if(AnimationManager.hasInstance())
        {
            AnimationManager.instance.RemoveAllDances();
        }
    }

    #endregion

    #region Face animation
    public static void LoadFaceAnimation(GameObject go,int id)
    {
        if (go == null)
        {
            return;
        }
        Actor actor = go.GetComponent<Actor>();
        if (actor == null)
        {
            return;
        }
        // Face clips follow the same id-plus-gender keying as body clips in LoadActorAnimation.
        AnimationManager.instance.LoadFaceAnimationClip(id, actor.mGender);
    }
    public static void RemoveFaceAnimation(int id,int gender)
    {
        if (AnimationManager.hasInstance())
        {
            // The int gender is cast to uint here as in RemoveActorAnimation.
            AnimationManager.instance.RemoveFaceAnimation(id, (uint)gender);
        }
    }
    public static AnimationClip GetFaceAnimation(GameObject go,int id)
    {
        if (go == null)
        {
            return null;
        }
        Actor actor = go.GetComponent<Actor>();
        if (actor == null)
        {
            return null;
        }

        // Reads the face clip through the Actor, so it must have been loaded for that actor's
        // gender.
        return actor.GetFaceAnimationClipBy(id);
    }

    #endregion

    #region Other animation

    //加载其它动画（主要为武器动画）
    public static void LoadOtherAnimation(string name)
    {
        // Other animations are keyed by name only, with no gender.
        AnimationManager.instance.LoadOtherAnimationClip(name);
    }

    public static void RemoveOtherAnimation(string name)
    {
        if(AnimationManager.hasInstance())
        {
            // Releases the named clip only when the manager exists.
            AnimationManager.instance.RemoveOtherAnimation(name);
        }
    }

    /// <summary>
    /// 获取其它动画（主要为武器动画）
    /// </summary>
    public static AnimationClip GetOtherAnimation(string name)
    {
        // Returns whatever AnimationManager holds under the name; LoadOtherAnimation must have run
        // first for a clip to be there.
        return AnimationManager.instance.GetOtherAnimationClip(name);
    }
    #endregion

    #region Camera animation

    public static GameObject GetMainCameraObject()
    {
        // Lets Lua get the main camera GameObject, which can then be passed to the camera
        // animation calls below.
        return CameraManager.instance.CameraGo;
    }

    /// <summary>
    /// 加载摄像机动画
    /// </summary>
    public static void LoadCameraAnimation(string name)
    {
        // Camera clips are cached by name; PlayCameraAnim and ForcePlayCameraAnim pull them from
        // this cache.
        AnimationManager.instance.LoadCameraAnimationClip(name);
    }

    /// <summary>
    /// 获取摄像机动画
    /// </summary>
    public static AnimationClip GetCameraAnimation(string name)
    {
        return AnimationManager.instance.GetCameraAnimationClip(name);
    }

    /// <summary>
    /// 移除摄像机动画
    /// </summary>
    public static void RemoveCameraAnimation(GameObject go, string name)
    {
        // Removal has two independent steps: the clip is dropped from go's Animation component if
        // there is one, then the cached clip is released from AnimationManager. A null go still
        // releases the cache.
        if(go != null)
        {
            Animation anim = go.GetComponent<Animation>();
            if (anim != null)
            {
                anim.RemoveClip(name);
            }
        }
        if(AnimationManager.hasInstance())
        {
            AnimationManager.instance.RemoveCameraAnimation(name);
        }
    }
    #endregion

    
    public static string GetMonsterName(int id)
    {
        // The monster table is searched by id; a missing row yields the literal "Unknown" instead
        // of null.
        MonsterReader.TInfo data = Singleton<MonsterReader>.instance.GetItem(new MonsterReader.TKey(id));
        if(data == null)
        {
            return "Unknown";
        }
        return data.name;
    }

    public static string GetActorName(int id)
    {
        return RoleManager.instance.myPlayerData.publicInfo.Nick;
    }

    public static string GetMyName()
    {
        return RoleManager.instance.myPlayerData.publicInfo.Nick;
    }

    /// <summary>
    /// 获取本人的性别
    /// </summary>
    public static int GetMyGender()
    {
        return (int)RoleManager.instance.myPlayerData.publicInfo.Gender;
    }

    public static long GetMyRoleId()
    {
        // Returns the 64-bit role id, the same value TFixupState puts in its match request.
        return RoleManager.instance.RoleId;
    }

    /// <summary>
    /// 获得player的性别，若获取不到返回COMMON
    /// </summary>
    public static int GetGender(GameObject player)
    {
        if(player == null)
        {
            // A null object or one without an Actor both report GenderPolicy.COMMON, so callers
            // always get a number.
            return (int)GenderPolicy.COMMON;
        }
        Actor actor = player.GetComponent<Actor>();
        if(actor == null)
        {
            return (int)GenderPolicy.COMMON;
        }
        // The Actor's mGender cast to int; this is the value the Remove*Animation methods expect
        // back as gender.
        return (int)actor.mGender;
    }

    /// <summary>
    /// 生成附加物
    /// </summary>
    /// <param name="name">物体名称</param>
    /// <param name="pos">位置</param>
    /// <param name="rot">rotation</param>
    /// <param name="scale">scale</param>
    public static GameObject SpawnAttachObjectByName(string name, Vector3 pos, Vector3 rot, float scale, GameObject root, string nodename)
    {
        // The attach object is identified by name, and DestroyAttachObject later uses the same
        // name, root and nodename to find it.
        return EntityManager.instance.CreateAttachObject(name, pos, rot, scale, root, nodename);
    }
    /// <summary>
    /// 生成附加物
    /// </summary>
    /// <param name="pos">位置</param>
    /// <param name="rot">rotation</param>
    /// <param name="scale">scale</param>
    public static GameObject SpawnAttachObjectByObject(string objName, GameObject obj, Vector3 pos, Vector3 rot, float scale, GameObject root, string nodename)
    {
        // Same as SpawnAttachObjectByName but from an existing GameObject, registered under
        // objName.
        return EntityManager.instance.CreateAttachObject(objName, obj, pos, rot, scale, root, nodename);
    }
    /// <summary>
    /// 回收附加物
    /// </summary>
    /// <param name="name">物体名称</param>
    public static void DestroyAttachObject(string name, GameObject root, string nodename)
    {
        // Needs the name, root and node name used when the object was spawned.
        EntityManager.instance.DestroyAttachObject(name, root, nodename);
    }

    /// <summary>
    /// 删除指定对象
    /// </summary>
    public static void DestroyObject(GameObject go)
    {
        if(go == null)
        {
            return;
        }
        // Unity's Object.Destroy is deferred, so the object stays valid until the end of the
        // current frame.
        GameObject.Destroy(go);
    }

    public static GameObject GetGameScene()
    {
        return RalsavoSceneManager.instance.GetGameScene();
    }

    /// <summary>
    /// 加载剧情场景
    /// </summary>
    public static void BGLoadStoryScene(int id)
    {
        // Loading is started by id here; LoadStoryScene then takes the result and places it under
        // root with the given camera.
        RalsavoSceneManager.instance.BGLoadStoryScene(id);
    }

    /// <summary>
    /// 加载剧情场景
    /// </summary>
    public static GameObject LoadStoryScene(GameObject root, Camera camera)
    {
        return RalsavoSceneManager.instance.LoadStoryScene(root, camera);
    }

    /// <summary>
    /// 故事结束后，故事在 FadeIn后才消失, 动画事件
    /// </summary>
    public static void StoryFadeIn(System.Action ending)
    {
        // ending is handed to StoryManager, which runs it once the fade completes.
        StoryManager.instance.FadeIn(ending);
    }

    public static void StoryFadeOut(System.Action ending)
    {
        StoryManager.instance.FadeOut(ending);
    }

    /// <summary>
    /// 获取位置
    /// </summary>
    public static Vector3 getPos(GameObject player)
    {
        if(player == null)
        {
            // A null object reports the world origin rather than failing.
            return Vector3.zero;
        }
        return player.transform.position;
    }

    /// <summary>
    /// 设置位置
    /// </summary>
    public static void setPos(GameObject player, Vector3 pos)
    {
        if(player == null)
        {
            return;
        }
        // Writes the position through CSTransform.SetXYZ instead of assigning transform.position
        // directly.
        CSTransform.SetXYZ(player.transform, pos);
    }
    /// <summary>
    /// 重置旋转
    /// </summary>
    public static void ResetRotate(GameObject player)
    {
        if(player == null)
        {
            return;
        }
        // Sets the world rotation back to Quaternion.identity.
        player.transform.rotation = Quaternion.identity;
    }

    /// <summary>
    /// 播放动画
    /// </summary>
    public static void PlayAnimation(GameObject go, string animName, int layer)
    {
        if(go == null)
        {
            return;
        }
        Animation anim = go.GetComponent<Animation>();
        if(anim != null)
        {
            // The layer is set only when a state with that name exists; anim.Play still runs, and
            // returns false without playing if there is no such clip.
            AnimationState animState = anim[animName];
            if(animState != null)
            {
                animState.layer = layer;
            }
            anim.Play(animName);
        }
    }

    public static void PlayAnimation(GameObject go,int id, AnimationClip clip,int layer,int playMode, float fadeInTime = 0.1f, float fadeOutTime = 0.1f, float stayTime = 0.2f)
    {
        if (go == null)
        {
            return;
        }
        Player player = go.GetComponent<Player>();

        if (player == null)
        {
            return;
        }
        // The given clip is first registered in AnimationManager under id and the player's gender,
        // so the id-only overload below can find it.
        AnimationManager.instance.AddActorAnimation(id, player.mGender, clip);

        PlayAnimation(go, id, layer, playMode, fadeInTime, fadeOutTime, stayTime);
    }

    /// <summary>
    /// 使用资源MGR里的动作播放（仅播放一次）
    /// </summary>
    public static void PlayAnimation(GameObject go,int id , int layer, int playMode, float fadeInTime = 0.1f, float fadeOutTime = 0.1f, float stayTime = 0.2f)
    {
        if (go == null)
        {
            return;
        }
        Player player = go.GetComponent<Player>();
        if (player == null)
        {
            return;
        }
        // With stayTime above 0 the caller's fadeOutTime and stayTime are used and the flag is
        // true. Otherwise the flag is false and fixed values 0.1 and 0.2 are sent, for example
        // stayTime 0 with fadeOutTime 0.5 still sends 0.1.
        if (stayTime > 0.0f)
        {
            player.PlayAnimation(id, layer, true, 0.0f, (PlayMode)playMode, fadeInTime, true, fadeOutTime, stayTime);
        }
        else
        {
            player.PlayAnimation(id, layer, true, 0.0f, (PlayMode)playMode, fadeInTime, false, 0.1f, 0.2f);
        }
    }

    /// <summary>
    /// 停止播放动作
    /// </summary>
    public static void StopAnimation(GameObject go, int id)
    {
        // -1 means no animation, so the call returns before go is even checked.
        if (id == -1)
        {
            return;
        }
        if (go == null)
        {
            return;
        }
        Player player = go.GetComponent<Player>();

        if (player == null)
        {
            return;
        }
        player.StopAnimation(id);
    }

    public static void UpdateActorGroundEffect(GameObject go, GameObject effect)
    {
        if (go == null || effect == null)
        {
            return;
        }
        Actor actor = go.GetComponent<Actor>();
        if (actor != null)
        {
            // After the Actor updates its ground effect, the effect is moved to the actor's layer
            // whenever the two differ.
            actor.UpdateGroundEffect(effect);
            if (actor.gameObject.layer != effect.layer)
            {
                CSTransform.SetLayer(effect.transform, actor.gameObject.layer,true);
            }
        }
    }

    public static void PlayDance(GameObject go, int animId, AnimationClip clip, int playMode, float offset = 0.0f)
    {
        if(go == null)
        {
            return;
        }
        Player player = go.GetComponent<Player>();

        if (player == null)
        {
            return;
        }
        // Registers the clip under animId and gender before the id-based PlayDance, the same
        // pattern as PlayAnimation.
        AnimationManager.instance.AddActorAnimation(animId, player.mGender, clip);

        PlayDance(go, animId, playMode, offset);
    }

    public static void PlayDance(GameObject go, int animId, AnimationClip clip, float offset = 0.0f)
    {
        // Chains with playMode 0: clip overload, then the clip-plus-playMode overload, then the
        // id-only one.
        PlayDance(go, animId, clip, 0, offset);
    }

    public static void PlayDance(GameObject go, int animId, float offset = 0.0f)
    {
        // The literal 0 selects the int playMode overload, not the AnimationClip one.
        PlayDance(go, animId, 0, offset);
    }

    public static void PlayDance(GameObject go, int animId, int playMode, float offset = 0.0f)
    {
        if (go == null)
        {
            return;
        }
        Player player = go.GetComponent<Player>();
        if(player != null)
        {
            // Player.Dance takes offset before playMode, the reverse of this method's parameter
            // order.
            player.Dance(animId, offset, playMode);
        }
    }
    /// <summary>
    /// 动作卡开始
    /// </summary>
    public static void ActionCardBegin(GameObject go)
    {
        if(go == null)
        {
            return;
        }
        Player player = go.GetComponent<Player>();
        if(player != null)
        {
            // The begin callback runs before ActionCard() starts the card animation.
            WeakAction.Execute(player.OnActionCardBegin);
            player.ActionCard();
        }
    }

    public static void PlayPlayerIdle(GameObject go)
    {
        if(go == null)
        {
            return;
        }
        Player player = go.GetComponent<Player>();
        if(player != null)
        {
            player.Idle();
        }
    }

    /// <summary>
    /// 动作卡能量值为0，完毕
    /// </summary>
    public static void ActionCardEnd(GameObject go)
    {
        if(go == null)
        {
            return;
        }
        Player player = go.GetComponent<Player>();
        if(player != null)
        {
            // When the card ends the player goes back to walking if IsWalking is set, otherwise to
            // idle, and only then is OnActionCardEnd invoked.
            if (player.IsWalking)
            {
                player.Walk(true);
            }
            else
            {
                player.Idle();
            }
            WeakAction.Execute(player.OnActionCardEnd);
        }
    }

    /// <summary>
    /// 用于调节人物动画的速度，1为最大速度
    /// </summary>
    public static void SetSpeedBy(GameObject go,int id, float speed)
    {
        if(go == null)
        {
            return;
        }
        Player player = go.GetComponent<Player>();
        if(player != null)
        {
            // Changes the speed of one animation id only; SetSpeed below changes the whole player.
            player.SetAnimationSpeed(id, speed);
        }
    }

    /// <summary>
    /// 设置整体动画播放速度
    /// </summary>
    public static void SetSpeed(GameObject go, float speed)
    {
        if(go == null)
        {
            return;
        }
        Player player = go.GetComponent<Player>();
        if(player != null)
        {
            player.SetSpeed(speed);
        }
    }

    public static void SetCameraState(int state)
    {
        // The int is cast to the CameraState enum with no range check, so values outside the enum
        // are passed through unchanged.
        CameraManager.instance.SetCameraState((CameraManager.CameraState)state);
    }

    public static void PlayCamera(string cameraName, int mode = 0, float speed = 1)
    {
        // Plays the named animation on CameraManager at the given speed.
        CameraManager.instance.PlayAnim(cameraName, speed);
    }

    public static void SetCameraSpeed(float speed)
    {
        CameraManager.instance.SetAnimationSpeed(speed);
    }

    #region face animation
    //播放表情(形象配置表)
    public static void PlayFaceAnim(GameObject go,int id,float fadeIn,float fadeOut,float stayTime)
    {
        if(go == null)
        {
            return;
        }
        Player player=go.GetComponent<Player>();
        if(player!=null)
        {
            // Plays a face animation already known to AnimationManager by id; the PlayFaceAnim
            // overload with a clip registers one first.
            player.PlayFaceAnimation(id, fadeIn, fadeOut, stayTime);
        }
    }

    /// <summary>
    /// 播放表情概率事件前设置表情循环逻辑
    /// 若不在空闲并且上次表情播放结束，在空闲时重新播放
    /// Fixup情景
    /// </summary>
    public static void SetFaceIdleAndPlay(GameObject go, int id)
    {
        // The component is looked up through Utility.GetSafeComponent, and the call is skipped
        // when it gives no Player.
        Player player = Utility.GetSafeComponent<Player>(go);
        if (player != null)
        {
            player.SetFaceIdleAndPlay(id);
        }
    }

    //暂时只用作挑战关卡失败时播放失败表情
    public static void PlayFaceAnim(GameObject go, int id, AnimationClip clip, float fadeIn, float fadeOut, float stayTime)
    {
        Player player = Utility.GetSafeComponent<Player>(go);
        if (player != null)
        {
            // Registers the clip under id and the player's gender, then plays it at once.
            AnimationManager.instance.AddFaceAnimation(id, player.mGender, clip);
            player.PlayFaceAnimation(id, fadeIn, fadeOut, stayTime);
        }
    }

    public static void StopFaceAnim(GameObject go, int id)
    {
        Player player = Utility.GetSafeComponent<Player>(go);
        if (player != null)
        {
            player.StopFaceAnimation(id);
        }
    }
    #endregion

    #region new face animation opretion
    /// <summary>
    /// 播放怪物动画
    /// </summary>
    public static void PlayMonsterAnim(GameObject go, string name, int layer = 0, int playMode = 0, float fadeInTime = 0.1f)
    {
        Monster mon = Utility.GetSafeComponent<Monster>(go);
        if (mon != null)
        {
            // Monster animations are played by name, with layer, playMode and fade passed straight
            // through.
            mon.PlayAnimation(name, layer, playMode, fadeInTime);
        }
    }
    /// <summary>
    /// 播放表情概率事件前设置表情循环逻辑
    /// 若不在空闲并且上次表情播放结束，在空闲时重新播放
    /// 用于组队Fixup情景
    /// </summary>
    public static void SetMonsterFaceIdleAndPlay(GameObject go, string name)
    {
        Monster mon = Utility.GetSafeComponent<Monster>(go);
        if (mon != null)
        {
            // The monster version of SetFaceIdleAndPlay, keyed by name instead of id.
            mon.SetFaceIdleAndPlay(name);
        }
    }
    /// <summary>
    /// 播放怪物表情
    /// </summary>
    public static void PlayMonsterFaceAnim(GameObject go, string name, float fadeInTime, float fadeOutTime, float stayTime)
    {
        Monster mon = Utility.GetSafeComponent<Monster>(go);
        if (mon != null)
        {
            mon.PlayFaceAnimation(name, 1, fadeInTime, fadeOutTime, stayTime);
        }
    }
    #endregion

    public static string GetTypeName(System.Object obj)
    {
        if (obj == null)
        {
            // Returns the text "null" for a null argument; otherwise the runtime type's full name,
            // including its namespace.
            return "null";
        }
        return obj.GetType().ToString();
    }

    /// <summary>
    /// 摄像机动画
    /// </summary>
    public static void PlayCameraAnim(GameObject go, string name)
    {
        if (go == null)
        {
            // With no object, the animation is played on the main camera through CameraManager at
            // speed 1.
            CameraManager.instance.PlayAnim(name, 1);
            return;
        }
        Animation anim = go.GetComponent<Animation>();
        if (anim == null)
        {
            return;
        }
        // A missing clip is added lazily from AnimationManager's camera cache; if
        // LoadCameraAnimation was never called the cache gives null and nothing plays.
        if (anim[name] == null)
        {
            AnimationClip clip = AnimationManager.instance.GetCameraAnimationClip(name);
            if (clip == null)
            {
                return;
            }
            anim.AddClip(clip, name);
        }
        // Cross-fades over 0.1 seconds instead of cutting.
        anim.CrossFade(name, 0.1f);
    }

    public static void ForcePlayCameraAnim(GameObject go, string name)
    {
        if (go == null)
        {
            // Same as PlayCameraAnim except the CameraManager call also passes 0 and false.
            CameraManager.instance.PlayAnim(name, 1, 0, false);
            return;
        }
        Animation anim = go.GetComponent<Animation>();
        if (anim == null)
        {
            return;
        }
        if (anim[name] == null)
        {
            AnimationClip clip = AnimationManager.instance.GetCameraAnimationClip(name);
            if (clip == null)
            {
                return;
            }
            anim.AddClip(clip, name);
        }
        anim.CrossFade(name, 0.1f);
    }

    public static void StopAllAnimations(GameObject go)
    {
        if (go == null)
        {
            return;
        }
        Animation anim = go.GetComponent<Animation>();
        if (anim != null)
        {
            // Animation.Stop with no name stops every animation on the component.
            anim.Stop();
        }
    }

    public static void ShowMissionAcceptBox(int stageId, int levelId, System.Action ok = null, System.Action cancel = null)
    {
        Singleton<MissionProxy>.instance.ShowMissionAcceptBox(stageId, levelId, ok, cancel);
    }

    /// <summary>
    /// 生成story
    /// </summary>
    public static GameObject CreateStory(int id, bool bNeedRecord = true)
    {
        // bNeedRecord defaults to true and is passed on to StoryManager with the id.
        return StoryManager.instance.CreateStory(id, bNeedRecord);
    }

    /// <summary>
    /// 播放story
    /// </summary>
    public static void PlayStory(GameObject go)
    {
        if(go == null)
        {
            return;
        }
        Story story = go.GetComponent<Story>();
        if(story != null)
        {
            // Only objects with a Story component are played; the object normally comes from
            // CreateStory.
            story.Play();
        }
    }

    /// <summary>
    /// 获取骨骼的世界坐标
    /// </summary>
    public static Vector3 GetWorldPos(GameObject go, string boneName)
    {
        if(go == null)
        {
            return Vector3.zero;
        }
        Player player = go.GetComponent<Player>();
        if(player == null)
        {
            return Vector3.zero;
        }
        // Bones are looked up through the Player, so non-player objects return Vector3.zero.
        Transform bone = player.GetBone(boneName);
        if(bone == null)
        {
            return Vector3.zero;
        }
        return bone.position;
    }

    public static Vector3 GetScreenPos(GameObject go, string boneName, Camera theCamera=null)
    {
        if(go == null)
        {
            return Vector3.zero;
        }
        Player player = go.GetComponent<Player>();
        if(player == null)
        {
            return Vector3.zero;
        }
        Transform bone = player.GetBone(boneName);
        if(bone == null)
        {
            return Vector3.zero;
        }
        // With no camera given, CameraManager's MainCamera is used if the manager exists.
        if(theCamera == null && CameraManager.instance != null)
        {
            theCamera = CameraManager.instance.MainCamera;
        }
        if(theCamera != null)
        {
            var pos = theCamera.WorldToScreenPoint(bone.position);
            // z, the distance from the camera, is cleared so only the screen pixel position is
            // kept. For example, a bone at screen (640, 360) and depth 5 returns (640, 360, 0).
            pos.z = 0;
            return pos;
        }
        return Vector3.zero;
    }

    public static void DestroyStory(int id)
    {
        if (StoryManager.hasInstance())
        {
            StoryManager.instance.DestroyStory(id);
        }
    }

    /// <summary>
    /// 创建对话(小剧情对话）
    /// </summary>
    public static GameObject CreateDialog(int id, System.Action ok, System.Action cancel, bool bNeedRecord = true, bool canSkip = true)
    {
        // The ok and cancel callbacks and both flags are passed to DialogMananger, which creates
        // and returns the dialog object.
        return DialogMananger.instance.CreateDialog(id, ok, cancel, bNeedRecord, canSkip);
    }

    public static void DialogEntityEnter(int nSide)
    {
        // nSide tells DialogMananger which side's entity enters; EntityExit uses the same value.
        DialogMananger.instance.EntityEnter(nSide);
    }

    public static void DialogEntityExit(int nSide)
    {
        DialogMananger.instance.EntityExit(nSide);
    }

    public static void SetDialogType(DialogButtonType type)
    {
        DialogMananger.instance.SetDialogType(type);
    }
    public static void SetDialogButtonActive(bool active)
    {
        DialogMananger.instance.SetDialogButtonActive(active);
    }
    public void BindDialogOKHandler(System.Action ok)
    {
        DialogMananger.instance.BindOKHandler(ok);
    }
    public void BindDialogCancelHandler(System.Action cancel)
    {
        DialogMananger.instance.BindCancelHandler(cancel);
    }
    public static void SetDialogOKName(string name)
    {
        DialogMananger.instance.SetBtnOKName(name);
    }
    public static void SetDialogCancelName(string name)
    {
        DialogMananger.instance.SetBtnCancelName(name);
    }
    public static void PlayDialog(int id)
    {
        DialogMananger.instance.Play(id);
    }

    public static void CloseDialog(int id)
    {
        // Closing only acts when DialogMananger exists.
        if (DialogMananger.hasInstance())
        {
            DialogMananger.instance.DestroyDialog(id);
        }
    }

    #region 简化对话演出
    /// <summary>
    /// 创建对话
    /// </summary>
    public static GameObject SimpleDialog_Create(int id)
    {
        // The simplified dialog is created by id; ShowContent then moves it forward line by line
        // and SimpleDialog_Close destroys it.
        return SimpleDialogMananger.instance.CreateDialog(id);
    }
    
    /// <summary>
    /// 简化对话演出播放下一句
    /// </summary>
    public static void SimpleDialog_ShowContent(int nIndex)
    {
        SimpleDialogMananger.instance.ShowContent(nIndex);
    }

    public static void SimpleDialog_Close(int id)
    {
        if (SimpleDialogMananger.hasInstance())
        {
            // As with CloseDialog, the id is released only when the manager exists.
            SimpleDialogMananger.instance.DestroyDialog(id);
        }
    }
    #endregion
    /// <summary>
    /// 创建插图
    /// </summary>
    public static void CreateComic(string name)
    {
        // CreateComic and PlayComic can run as two steps, or CreateAndPlayComic does both; ending
        // receives a string from ComicManager.
        ComicManager.instance.CreateComic(name);
    }
    public static void PlayComic(string name, System.Action<string> ending)
    {
        ComicManager.instance.PlayComic(name, ending);
    }
    /// <summary>
    /// 创建并播放插图
    /// </summary>
    public static void CreateAndPlayComic(string name, System.Action<string> ending)
    {
        ComicManager.instance.CreateAndPlayComic(name, ending);
    }
    public static void StopComic(string name)
    {
        if (ComicManager.hasInstance())
        {
            // Stopping is skipped when ComicManager does not exist.
            ComicManager.instance.StopComic(name);
        }
    }

    #region Osu Guide

    public static void ShowOSUGuidePanel()
    {
        Singleton<OSUGuideProxy>.instance.ShowOSUGuidePanel();
    }

    public static void OSUGuideSetRoleActive(bool bActive = true)
    {
        Singleton<OSUGuideProxy>.instance.SetRoleActive(bActive);
    }

    public static void OSUGuideSetScore(int nScore)
    {
        Singleton<OSUGuideProxy>.instance.SetScore(nScore);
    }

    public static void OSUGuideSetCombo(int nCombo)
    {
        // Logs the combo value before passing it to the guide panel.
        alvatro.DebugerLog.Log("OSUGuideSetCombo: " + nCombo.ToString());
        Singleton<OSUGuideProxy>.instance.SetComboNum(nCombo);
    }

    public static void OSUGuideLoadKey(int index, OSUGuideKeyType eType, Vector3 screenPos,  bool guide, bool step, System.Action<int> perfectAction, System.Action<int, int> completeKeyAction, System.Action<int> comboAction)
    {
        // Passes the key's screen position and the three callbacks to OSUGuideProxy, which calls
        // them as the player hits the key.
        Singleton<OSUGuideProxy>.instance.LoadOSUKeyFormScreenPos(index, eType, screenPos, guide, step, perfectAction, completeKeyAction, comboAction);
    }

    public static void OUSStepKey(int index)
    {
        Singleton<OSUGuideProxy>.instance.StepOsuKey(index);
    }

    public static void OSUGuideOver()
    {
        // Ending the guide is skipped when the proxy singleton gives null.
        if (Singleton<OSUGuideProxy>.instance != null)
        {
            Singleton<OSUGuideProxy>.instance.Over();
        }
    }

    #endregion

    #region Taiko Guide
    public static void ShowTaikoGuidePanel()
    {
        Singleton<TaikoGuideProxy>.instance.ShowTaikoGuidePanel();
    }

    public static void TaikoGuideSetScore(int nScore)
    {
        Singleton<TaikoGuideProxy>.instance.SetScore(nScore);
    }

    public static void TaikoGuideLoadKey(int index, int keyType, int keyLong, bool guide,  System.Action<int, int> completeKeyAction)
    {
        // Starts a guide key with its type and length; completeKeyAction receives two ints when
        // the key is completed.
        Singleton<TaikoGuideProxy>.instance.startGuide(index, keyType, keyLong, guide, completeKeyAction);
    }

    public static void TaikoGuideShowKey(bool bVisible)
    {
        Singleton<TaikoGuideProxy>.instance.SetContentRootActive(bVisible);
    }

    public static void TaikoGuideOver()
    {
        if (Singleton<TaikoGuideProxy>.instance != null)
        {
            Singleton<TaikoGuideProxy>.instance.ExitTaikoGuidePanel();
        }
    }
    #endregion

    #region AMUSIC Guide

    public static void ShowAUGuidePanel()
    {
        Singleton<AUGuideProxy>.instance.ShowGuidePanel();
    }

    public static void AUGuideSetRoleActive(bool bActive = true)
    {
        Singleton<AUGuideProxy>.instance.SetRoleActive(bActive);
    }

    public static void AUGuideSetScore(int nScore)
    {
        Singleton<AUGuideProxy>.instance.SetScore(nScore);
    }

    public static void AUGuideSetCombo(int nCombo)
    {
        alvatro.DebugerLog.Log("AUGuideSetCombo: " + nCombo.ToString());
    }

    public static void AUGuideLoadKey(int index, bool guide, bool step, System.Action<int> perfectAction, System.Action<int, int> completeKeyAction)
    {
        // Unlike the OSU version, no screen position or combo callback is passed.
        Singleton<AUGuideProxy>.instance.LoadKeyFormScreenPos(index, guide, step, perfectAction, completeKeyAction);
    }

    public static void AUStepKey(int index)
    {
        Singleton<AUGuideProxy>.instance.StepKey(index);
    }

    public static void AUGuideOver()
    {
        if (Singleton<AUGuideProxy>.instance != null)
        {
            Singleton<AUGuideProxy>.instance.Over();
        }
    }

    public static void AUGuideTrainStart(System.Action<int> roundResultAction)
    {
        if (Singleton<AUGuideProxy>.instance != null)
        {
            // roundResultAction is called by AUGuideProxy with an int for each training round's
            // result.
            Singleton<AUGuideProxy>.instance.TrainStart(roundResultAction);
        }
    }
    #endregion


    public static void DestroyPanel(string panelName)
    {
        // Removes the UI panel by name through UIManager.
        UIManager.instance.DestroyPanel(panelName);
    }

    /// <summary>
    /// 创建过程,生成GameObject需要Lua端维护并调用Destroy释放
    /// </summary>
    public static GameObject PlayCourse(PlayType type)
    {
        return CourseCreator.instance.CreateCourse(type);
    }

    public static void StopCourse(PlayType type)
    {
        if (CourseCreator.hasInstance())
        {
            // Destroying by play type happens only when CourseCreator exists.
            CourseCreator.instance.DestroyCourse(type);
        }
    }

    public static void StopMission(int id)
    {
        // The mission is destroyed first, and MissionProxy restores the mission only when the game
        // is on the world map.
        if (MissionCreator.hasInstance())
        {
            MissionCreator.instance.DestroyMission(id);
        }
        if (GameManager.instance.state == GameState.WorldMap)
        {
            Singleton<MissionProxy>.instance.RestoreMission();
        }
    }

    public static void MissionAutoAccept()
    {

    }

    public static void ShowMissionSkipPanel(string keyTitle, System.Action skip)
    {
        // keyTitle is a string-table key, looked up before the panel is shown, so callers pass the
        // key and not the display text.
        Singleton<MissionProxy>.instance.ShowSkipPanel(Singleton<StringTableReader>.instance.GetItem(keyTitle), skip);
    }

    public static void HideMissionSkipPanel()
    {
        Singleton<MissionProxy>.instance.HideSkipPanel();
    }

    public static bool Fixup(int MissionLevelID, System.Action<int> OnResp)
    {
        // Returns true at once; the match result comes later through OnResp. Because the coroutine
        // first yields null, the request is built one frame later, after isNeedRestorePanel is
        // already set.
        SingletonMonoBehaviour<CoroutineProvider>.instance.StartCoroutine(TFixupState(MissionLevelID, OnResp));
        Singleton<MissionProxy>.instance.isNeedRestorePanel = true;
        return true;
    }

    private static IEnumerator TFixupState(int stageID, System.Action<int> OnResp)
    {
        yield return null;
        // The request carries the stage id, the local role id and AvatarStyleProxy.StageChannel as
        // its source.
        var net = new WaitForResp<RALSAVO.COSFixupMatchReq, RALSAVO.COSFixupMatchResp>(new RALSAVO.COSFixupMatchReq {
            nID = stageID,
            nRoleID = RoleManager.instance.RoleId,
            source=AvatarStyleProxy.StageChannel
        }, true);
        // The nested coroutine runs until the response or an error arrives.
        yield return SingletonMonoBehaviour<CoroutineProvider>.instance.StartCoroutine(net);

        // A null callback still sends the request; the result is then dropped. Otherwise OnResp
        // gets 1 when net.error is null and 0 otherwise.
        if (OnResp != null)
        {
            if (net.error == null)
            {
                OnResp(1);
            }
            else
            {
                OnResp(0);
            }
        }

    }

    /// <summary>
    /// 换装引导
    /// </summary>
    /// <param name="missionId">指定匹配副本ID</param>
    public static void AvatarMatchGuide(int missionId, int sourceChannel = (int)AvatarStyleProxy.StageChannel)
    {
        // The channel travels as int so Lua can pass it, and is cast back to SourceChannel here;
        // the default is StageChannel.
        Singleton<AvatarStyleProxy>.instance.ShowAvatarStylePanel(missionId, (RALSAVO.SourceChannel)sourceChannel);
    }

    public static void ShowRewardsView(List<RALSAVO.ItemBase> updateAddedItemUnit, float waitsecond, System.Action close=null, string title="")
    {
        // A null or empty list shows nothing.
        if(updateAddedItemUnit==null || updateAddedItemUnit.Count==0)
        {
            return;
        }
        List<int> itemids = null;
        List<uint> qualitys = null;
        itemids = new List<int>();
        qualitys = new List<uint>();
        // Splits each item into parallel id and quantity lists, which the list overload then turns
        // back into ItemBase objects.
        foreach (RALSAVO.ItemBase item in updateAddedItemUnit)
        {
            itemids.Add(item.nItemID);
            qualitys.Add(item.nQuantity);
        }

        if (itemids != null && itemids.Count > 0)
        {
            ShowRewardsView(itemids, qualitys, waitsecond, close, title);
        }
    }

    /// <summary>
    /// 旧代码，勿使用
    /// </summary>
    public static void ShowRewardsView(List<int> itemIds, List<uint> quantitys, float waitsecond, System.Action close=null, string title="")
    {
        List<RALSAVO.ItemBase> ItemBases = new List<RALSAVO.ItemBase>();
        // Quantities are matched by position, and ids without one get 0. For example, ids [5, 6,
        // 7] with quantities [2] give quantities 2, 0, 0; extra quantities beyond the ids are
        // ignored.
        for (int i = 0, count = itemIds.Count; i < count; i++)
        {
            RALSAVO.ItemBase item = new RALSAVO.ItemBase();
            item.nItemID = itemIds[i];

            if (i < quantitys.Count)
            {
                item.nQuantity = quantitys[i];
            }
            else
            {
                item.nQuantity = 0;
            }
            
            ItemBases.Add(item);
        }
        // The reward view is a LuckyDrawMngProxy coroutine, started on CoroutineProvider so it
        // runs across frames; close is called when it closes.
        SingletonMonoBehaviour<CoroutineProvider>.instance.StartCoroutine(Singleton<LuckyDrawMngProxy>.instance.ShowRewardView(ItemBases, waitsecond, close, null, title));
    }

    public static void ShowRewardView(int itemId, int quantity, float waitsecond, System.Action close = null)
    {
        List<RALSAVO.ItemBase> ItemBases = new List<RALSAVO.ItemBase>();
        RALSAVO.ItemBase item = new RALSAVO.ItemBase();
        item.nItemID = itemId;
        // The int quantity is cast to uint; in the default unchecked context a negative value
        // wraps, so -1 becomes 4294967295.
        item.nQuantity = (uint)quantity;
        ItemBases.Add(item);

        SingletonMonoBehaviour<CoroutineProvider>.instance.StartCoroutine(Singleton<LuckyDrawMngProxy>.instance.ShowRewardView(ItemBases, waitsecond, close, null));
    }

    public static void SendTaskAction(int action, int param=0)
    {
        // action is cast to PlayerActionDef with no range check, and param defaults to 0.
        Singleton<MissionProxy>.instance.sendTaskAction((RALSAVO.PlayerActionDef)action, param);
    }

    public static void SetDataFlag(int flag)
    {
        // The int is cast to GameDataFlag and added to the role's data flags.
        RoleManager.instance.AddDataFlag((RALSAVO.GameDataFlag)flag);
    }

    public static bool IsMissionCompleted(int level)
    {
        return Singleton<MissionProxy>.instance.IsLevelCompleted(level);
    }

    public static void ShowLevelNotice()
    {

    }

    public static void ShowUnlockNotice()
    {

    }

    /// <summary>
    /// 废弃，勿使用
    /// </summary>
    public static void SetGuideHelperPanelVisible(bool visible)
    {
    }

    public static void SetGuidePoint(RALSAVO.GuideStage stage)
    {
        // Forwards the guide stage to RoleManager.
        RoleManager.instance.SetGuidePoint(stage);
    }

    /// <summary>
    ///目前高跟鞋强制走路导致站在地面上的时候脚会踩进地板，这个函数用于强行设置角色的脚部高度，
    ///解决踩进地板的问题，用法为将Player组件的OverCapsuleHeight成员设置为0的瞬间调用
    /// </summary>
    public static void AdjustHeight(GameObject user, float height)
    {
        Player playerUser = Utility.GetSafeComponent<Player>(user);
        if (playerUser == null)
        {
            return;
        }
        // The fixed height is written and AutoSetHeight is cleared; ResetHeight is what sets
        // AutoSetHeight back to true.
        playerUser.EntityHeight = height;
        playerUser.AutoSetHeight = false;
    }

    public static void AdjustHeight(GameObject user)
    {
        // Fixes the foot height at 0.
        AdjustHeight(user, 0.0f);
    }

    public static void ResetHeight(GameObject user)
    {
        Player playerUser = Utility.GetSafeComponent<Player>(user);
        if (playerUser == null)
        {
            return;
        }
        playerUser.AutoSetHeight = true;
    }

    public static void AdjustHeight(GameObject user, GameObject target)
    {
        Player playerUser = Utility.GetSafeComponent<Player>(user);
        Player playerTarget = Utility.GetSafeComponent<Player>(target);

        if (playerUser == null || playerTarget == null)
        {
            return;
        }
        // Both players have automatic height switched off before the shared height is written.
        playerUser.AutoSetHeight = false;
        playerTarget.AutoSetHeight = false;

        // Both players get the larger of the two ShoeHeight values. For example, user 0.05 and
        // target 0.08 give both 0.08; on a tie the else branch uses the user's value, which is the
        // same.
        if (playerUser.ShoeHeight < playerTarget.ShoeHeight)
        {
            playerUser.EntityHeight = playerTarget.ShoeHeight;
            playerTarget.EntityHeight = playerTarget.ShoeHeight;
        }
        else
        {
            playerUser.EntityHeight = playerUser.ShoeHeight;
            playerTarget.EntityHeight = playerUser.ShoeHeight;
        }
    }

    public static void ResetHeight(GameObject user, GameObject target)
    {
        // Each player is reset on its own, so one missing component does not stop the other from
        // being reset.
        Player playerUser = Utility.GetSafeComponent<Player>(user);
        if (playerUser != null)
        { 
            playerUser.AutoSetHeight = true;
        }
        Player playerTarget = Utility.GetSafeComponent<Player>(target);
        if (playerTarget != null)
        {
            playerTarget.AutoSetHeight = true;
        }
    }

    /// <summary>
    /// 解决人物在未播放任何动作是会默认执行layer=0的动作，而这个动作是从最低层执行的
    /// </summary>
    public static void SetAnimationStateLayer(Animation anim, string name, int layer)
    {
        // The layer changes only when a state with that name exists; anim itself is not
        // null-checked.
        if (anim[name] != null)
        {
            anim[name].layer = layer;
        }
    }

    /// <summary>
    /// 禁用人物DynamicBone插件几帧，操作后开启，避免切换场景时出现DynamicBone异常的情况
    /// </summary>
    public static void DisableDynamicBoneFrame(GameObject go, int frame = 2)
    {
        // The work is done in the coroutine below, run on CoroutineProvider so it can span frames.
        SingletonMonoBehaviour<CoroutineProvider>.instance.StartCoroutine(DisableDynamicBoneFrameCoroutine(go, frame));
    }

    private static IEnumerator DisableDynamicBoneFrameCoroutine(GameObject go, int frame)
    {
        // Only DynamicBones on active objects are collected (includeInactive is false), and the
        // same array is re-enabled later, so bones added during the wait are not touched.
        DynamicBone[] allBones = go.GetComponentsInChildren<DynamicBone>(false);
        foreach (DynamicBone bone in allBones)
        {
            bone.DisableInitTransfrom = false;
            bone.enabled = false;
        }
        // Waits the given number of frames; with the default 2 the bones come back two frames
        // later, and a frame of 0 or less re-enables them in the same call.
        for (int i = 0; i < frame; i++)
        {
            yield return null;
        }
        // Unity's null check also catches an object destroyed during the wait, in which case the
        // bones stay disabled.
        if (go != null)
        {
            foreach (DynamicBone bone in allBones)
            {
                bone.enabled = true;
                bone.DisableInitTransfrom = true;
            }
        }
    }

    public static string StringFormat(string str, string param1)
    {
        // These overloads wrap string.Format for one to five string arguments; a placeholder index
        // beyond the arguments given throws FormatException.
        return string.Format(str, param1);
    }

    public static string StringFormat(string str, string param1,string param2)
    {
        return string.Format(str, param1, param2);
    }

    public static string StringFormat(string str, string param1, string param2, string param3)
    {
        return string.Format(str, param1, param2, param3);
    }

    public static string StringFormat(string str, string param1, string param2, string param3, string param4)
    {
        return string.Format(str, param1, param2, param3, param4);
    }

    public static string StringFormat(string str, string param1, string param2, string param3, string param4, string param5)
    {
        return string.Format(str, param1, param2, param3, param4, param5);
    }

    public static string GetString(string key)
    {
        // Looks the key up in the string table; ShowMissionSkipPanel uses the same lookup.
        return Singleton<StringTableReader>.instance.GetItem(key);
    }

    /// <summary>
    /// 悬空连击特效（会阻挡移动），effectId为0则停止播放
    /// </summary>
    public static void PlayEffect(GameObject go, int effectId)
    {
        if (go == null)
        {
            return;
        }
        // A positive effectId plays that combo effect; 0 or a negative value stops the effect on
        // that object.
        if (effectId > 0)
        {
            NormalModeControl.ComboEffectControl.Get(go).Play(effectId);
        }
        else
        {
            NormalModeControl.ComboEffectControl.Get(go).Stop();
        }
    }
}
