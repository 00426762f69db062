/*
 * Creates a player role and drives the Register and Login game states. The CreateRole overloads
 * start a coroutine that builds a create-role request from RoleManager's account and zone and
 * waits for the network reply. On a reply, RoleManager enters the game. In standalone mode, the
 * request's name, gender and stored avatar list are used locally and the game switches to the
 * world map. The two nested state controls preload their panel and assets, clear RoleManager on
 * entry and show their UI; the login control also subscribes to RoleManager events for SDK login,
 * news and zone results.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;
using RALSAVO;
using UnityEngine;


public class RegisterManager : NetSingletonMonoBehaviour<RegisterManager>
{
	/// <summary>
	/// Set only by the four-argument CreateRole; the standalone path reads it, so the other
	/// overloads leave it as it was last set, or null.
	/// </summary>
	private List<uint> avatars;
	public string RandomName = string.Empty;

	public void CreateRole(string name, RALSAVO.Gender gender, int roleType)
    {
        // Returns at once; the result is handled later inside the coroutine.
        StartCoroutine(CreatRoleCoroutine(name, gender, roleType));
    }

    public void CreateRole(string name, RALSAVO.Gender gender)
    {

        // A roleType of 0 ends up in the request's nSelect.
        CreateRole(name, gender, 0);
    }

    private IEnumerator CreatRoleCoroutine(string name,RALSAVO.Gender gender, int roleType)
    {
        COSCreateRoleReq req = new COSCreateRoleReq();
        req.szAccountID = SingletonMonoBehaviour<RoleManager>.instance.mAccount;
        req.nZoneID = SingletonMonoBehaviour<RoleManager>.instance.mZoneId;
        req.nSelect = roleType;
        req.gender = gender;
        req.szRoleName = name;
        var net = new WaitForResp<COSCreateRoleReq, COSCreateRoleResp>(req, true);
        // Waits until the request coroutine finishes; its error value then picks a branch, and any
        // error other than null or Standalone leads to no action.
        yield return StartCoroutine(net);
        if (net.error == null)
        {
            COSCreateRoleResp(net.resp);
        }

        else if (net.error == RespErrorType.Standalone)
        {
            // In standalone mode no server reply is used, so the role is built from the request
            // that was sent.
            COSCreateRoleReq(req);
        }
    }



    public void CreateRole(string name, RALSAVO.Gender gender, List<uint> avatar, int roleType)
    {
        // Stored before the request starts so that the standalone path can pass this list to
        // UpdateMyPlayerAvatar.
        avatars = avatar;
        CreateRole(name, gender, roleType);
    }

    private void COSCreateRoleReq(COSCreateRoleReq req)
    {
        var data = SingletonMonoBehaviour<RoleManager>.instance.myPlayerData;
        PlayerPublicInfo info = data.publicInfo;
        info.Nick = req.szRoleName;
        info.Gender = (uint)req.gender;
        SingletonMonoBehaviour<RoleManager>.instance.UpdateMyPlayerAvatar(avatars);


        Singleton <EventManager>.instance.gameStateChange(GameState.WorldMap);
    }

	private void COSCreateRoleResp(COSCreateRoleResp resp)
    {
        // An error code of 0 means success; any other code is turned into text by NetworkManager
        // and shown in a message box.
        if (resp.nErrorCode == 0)
        {
            SingletonMonoBehaviour<RoleManager>.instance.EnterGame(resp);
            Singleton<MissionProxy>.instance.NewProcSelect(NewProcType.newHand);
        }

        else
        {
            Singleton<MessageBoxManager>.instance.ShowMessageBox(SingletonBehaviour<NetworkManager>.instance.GetErrorMessage(resp.nErrorCode));
        }
    }

    /// <summary>
    /// 创建角色状态
    /// </summary>
	public class RegisterChangeStateControl : BaseStateChangeControl
	{
        public RegisterChangeStateControl(GameState lastState) : base(GameState.Register,lastState)
        {
        }

		/// <summary>
		/// Queues the create-role panel, animations and default avatars so that they are ready
		/// before the panel is shown.
		/// </summary>
		protected override void PreLoadAssets()
		{
            base.PreLoadAssets();

            SingletonBehaviour<UIManager>.instance.PreLoadPanel(UIPath.CreateRolePanel);

            SingletonMonoBehaviour<AvatarLoader>.instance.BeginPreload();

		    // Animation ids 100 and 101 are loaded for both genders; Quit removes the same four,
		    // so the two lists must match.
		    SingletonMonoBehaviour<AnimationManager>.instance.LoadActorAnimationClip(100, GenderPolicy.MALE);
		    SingletonMonoBehaviour<AnimationManager>.instance.LoadActorAnimationClip(101, GenderPolicy.MALE);
		    SingletonMonoBehaviour<AnimationManager>.instance.LoadActorAnimationClip(100, GenderPolicy.FEMALE);
		    SingletonMonoBehaviour<AnimationManager>.instance.LoadActorAnimationClip(101, GenderPolicy.FEMALE);


			// Every default avatar item id is queued between BeginPreload and EndPreload, and
			// PreLoad then loads the whole batch.
			foreach (var pair in Singleton<DefaultAvatarReader>.instance.datas)
			{
				SingletonMonoBehaviour<AvatarLoader>.instance.AddPreload(pair.Key.itemId);
			}

			SingletonMonoBehaviour<AvatarLoader>.instance.EndPreload();
			SingletonMonoBehaviour<AvatarLoader>.instance.PreLoad();
		}

        protected override void ShowGameObjects()
        {
            SingletonBehaviour<UIManager>.instance.SetBackgroud(false);

            SingletonBehaviour<UIManager>.instance.AddPanelAsync(UIPath.CreateRolePanel);

            base.ShowGameObjects();
        }

        public override void Quit()
        {
            SingletonMonoBehaviour<AnimationManager>.instance.RemoveActorAnimation(100, GenderPolicy.MALE);
            SingletonMonoBehaviour<AnimationManager>.instance.RemoveActorAnimation(101, GenderPolicy.MALE);
            SingletonMonoBehaviour<AnimationManager>.instance.RemoveActorAnimation(100, GenderPolicy.FEMALE);
            SingletonMonoBehaviour<AnimationManager>.instance.RemoveActorAnimation(101, GenderPolicy.FEMALE);

			base.Quit ();
		}

		public override void Enter()
		{
	        // RoleManager is cleared before base.Enter, so earlier role data is gone before the
	        // base enter steps run.
	        SingletonMonoBehaviour<RoleManager>.instance.Clear();
            base.Enter();
		}
	}

    /// <summary>
    /// 登录角色状态
    /// </summary>
    public class LoginChageStateControl : BaseStateChangeControl
    {
        public LoginChageStateControl(GameState lastState) : base(GameState.Login, lastState)
        {
        }

        protected override void PreLoadAssets()
        {
            base.PreLoadAssets();

            SingletonBehaviour<UIManager>.instance.PreLoadPanel(UIPath.LoginPanel);

        }

        protected override void ShowGameObjects()
        {
            alvatro.DebugerLog.Log("login");

            SingletonBehaviour<UIManager>.instance.AddPanelAsync(UIPath.LoginPanel);

            base.ShowGameObjects();

            // Handlers are added each time ShowGameObjects runs and are removed only in Quit.
            SingletonMonoBehaviour<RoleManager>.instance.OnSDKLoginStateChanged += OnSDKLoginStateChanged;

            SingletonMonoBehaviour<RoleManager>.instance.NewsStateChanged += OnNewsStateChanged;
            SingletonMonoBehaviour<RoleManager>.instance.ZoneStateChanged += OnZoneStateChanged;

            
        }

      

        public override void Enter()
        {
            SingletonMonoBehaviour<RoleManager>.instance.Clear();

            base.Enter();
        }

        /// <summary>
        /// Marks SDK login as OK, shows the loading icon, resets the share config, and then asks
        /// for news and zone info. The news result hides the icon again.
        /// </summary>
        public void OnSDKLoginStateChanged()
        {
            SingletonMonoBehaviour<SDKManager>.instance.LoginState = SDK_STATE.SDK_OK;
            SingletonBehaviour<UIManager>.instance.ShowLoadingIcon();

            ShareProxy.ResetConfig();

            SingletonMonoBehaviour<SDKManager>.instance.GetNewsInfo(0);
			SingletonMonoBehaviour<SDKManager>.instance.GetZoneInfo(0);
		}

        public void OnNewsStateChanged()
        {
            SingletonBehaviour<UIManager>.instance.HideLoadingIcon();

            if (SingletonMonoBehaviour<SDKManager>.instance.NewsState == SDK_STATE.SDK_OK)
            {
                // The SDK's CDN is stored before the version check; the SDK version string is
                // parsed and passed on for the asset update check.
                Const.CDN = SingletonMonoBehaviour<SDKManager>.instance.CDN;

                VersionInfo version = new VersionInfo();
                version.FromString(SingletonMonoBehaviour<SDKManager>.instance.Version);

				Singleton<LoginProxy>.instance.ShowGameAnnouncement(() =>
				{
                });

                SingletonMonoBehaviour<PreLoadManager>.instance.CheckDispersedAssetsUpdate(version);
            }
            else
            {
                string message = Singleton<StringTableReader>.instance.GetItem("newsFailed");
                Singleton<MessageBoxManager>.instance.ShowMessage(message);
            }
        }

        public void OnZoneStateChanged()
        {
            // Success needs no action here; only a failure shows the zoneFailed message.
            if (SingletonMonoBehaviour<SDKManager>.instance.ZoneState == SDK_STATE.SDK_OK)
            {
            }
            else
            {
                string message = Singleton<StringTableReader>.instance.GetItem("zoneFailed");
                Singleton<MessageBoxManager>.instance.ShowMessage(message);
            }
        }

        public override void Quit()
        {
            // The unsubscribe is skipped if RoleManager is null, but base.Quit runs in either
            // case.
            if (SingletonMonoBehaviour<RoleManager>.instance != null)
            {
                SingletonMonoBehaviour<RoleManager>.instance.OnSDKLoginStateChanged -= OnSDKLoginStateChanged;
                SingletonMonoBehaviour<RoleManager>.instance.NewsStateChanged -= OnNewsStateChanged;
                SingletonMonoBehaviour<RoleManager>.instance.ZoneStateChanged -= OnZoneStateChanged;
            }

            base.Quit();

        }
    }
}
