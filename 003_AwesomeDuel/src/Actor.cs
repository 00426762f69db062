using System.Collections;
using System.Collections.Generic;
using System;
using System.Runtime.InteropServices;
using UnityEngine;
using alvatro;

/// <summary>
/// EntityRoot, BonesRoot, GetBone, CollectBones and AttachToEntity are not declared here and come
/// from the base class; everything item-specific below is keyed by item id.
/// </summary>
public class Actor : Entity
{
	/// <summary>
	/// Set when a wing decoration is put on: true when the item's OptionStr is empty or "0".
	/// IsFlying also needs a wing object and CanFly.
	/// </summary>
	private bool wingFly;

	private GameObject wing;

	/// <summary>
	/// Main texture of the first skinned renderer of the high-detail face, captured in AddFace;
	/// TakeoffDecorationObject puts it back when a face-expression item comes off.
	/// </summary>
	private Texture faceTexture;

	private GameObject faceRoot;

	private GameObject faceObj;

	/// <summary>
	/// Alternative face built next to faceObj under FaceRoot; EnableExpression shows exactly one of
	/// the two when both exist.
	/// </summary>
	private GameObject faceObjLow;

	private GameObject emotionObj;

	/// <summary>
	/// Layer index of "Hide", read in Init; Hide moves objects onto it and Show moves them back to
	/// the actor's own layer.
	/// </summary>
	private int hideLayer;

	/// <summary>
	/// Root height used only when AutoSetHeight is off; otherwise Height returns fShoeHeight.
	/// </summary>
	protected float fEntityHeight;

	private AvatarMotion mAvatarMotion;

	/// <summary>
	/// Keyed by asset file name, not item id; while a file is pending, a second item using the same
	/// file is not recorded.
	/// </summary>
	private Dictionary<string, ItemData> PendingWears = new Dictionary<string, ItemData>();

	private bool bInGame;

	public enum ShadowType
	{
		NoShadow = 0,
		BlobShadow = 1,
		FakeBlobShadow = 2,
		CrossShadow = 3,
		SimpleShadow = 4
	}

	public static Actor.ShadowType DefaultShadowType = Actor.ShadowType.SimpleShadow;

	/// <summary>
	/// Local Y given to shoulder decorations by LateUpdate for male actors; female actors use
	/// shoulderFemaleHeight.
	/// </summary>
	[Range(-1f, 1f)]
	public float shoulderMaleHeight;

	private GameObject halo;

	private GameObject shoulderL;

	private GameObject shoulderR;

	private SpriteHandy spriteHand;

	/// <summary>
	/// Bone named for the Ground beauty slot, looked up in AddBody; LateUpdate and
	/// UpdateGroundEffect do nothing while it is null.
	/// </summary>
	private Transform footstepBone;

	private BoneOffset boneOffset;

	/// <summary>
	/// DynamicBone components found on the cloth asset most recently instantiated by PutonAvatar,
	/// set just before Attach so ProcessBonedObject can copy them.
	/// </summary>
	private DynamicBone[] dynamicBoneComponents;

	/// <summary>
	/// Colliders on the body, gathered once in AddBody; colliders referenced by copied DynamicBones
	/// are resolved against this array by name.
	/// </summary>
	private DynamicBoneCollider[] dynamicBoneColliders;

	/// <summary>
	/// ResetShadow compares this with oldShadowType every frame and reloads the shadow when they
	/// differ.
	/// </summary>
	public Actor.ShadowType shadowType;

	public Actor.ShadowType oldShadowType;

	private GameObject blobShadow;

	private GameObject fakeBlobShadow;

	private GameObject crossShadow;

	private GameObject simpleShadow;

	public static readonly float DefaultShoeHeight = 0.01f;

	/// <summary>
	/// Starts at DefaultShoeHeight; PutonAvatar replaces it from the "sd" child of an asset whose
	/// suit list contains the shoes part.
	/// </summary>
	protected float fShoeHeight = Actor.DefaultShoeHeight;

	private bool mCanFly = true;

	private bool mAutoSetHeight = true;

	/// <summary>
	/// Set to "fx_" plus the cloth asset name in PutonAvatar; children whose names start with it
	/// are moved onto the body as additive objects.
	/// </summary>
	private string AdditiveTemplateName;

	private FaceAnimationController faceAnimation;

	private ActorAnimationController actorAnimation;

	private bool bPlayingSpecialIdle;

	/// <summary>
	/// Coroutine task running WinkUpdate; OpenWinkTask and CloseWinkTask keep at most one alive.
	/// </summary>
	private Task winkTask;

	private DanceAnimController danceAnimController;

	/// <summary>
	/// True between Miss and MissOver; while set, Dance ignores the requested play mode and uses
	/// StopSameLayer.
	/// </summary>
	private bool missing;

	/// <summary>
	/// Registered with both AvatarLoader and TextureLoader in Init; name is the asset file name
	/// used as the PendingWears key. It calls Puton(ItemData) rather than Puton(uint) because the
	/// item is still listed as worn, so the id overload would return early. PutonEnd then refills
	/// defaults and replays walk or idle.
	/// </summary>
	private void AvatarLoadCompleted(string name)
	{
		if (this.PendingWears.ContainsKey(name))
		{
			ItemData itemData = this.PendingWears[name];
			this.PendingWears.Remove(name);
			// An item taken off or displaced while loading is no longer recorded, so it is skipped.
			if (this.IsOn(itemData.Id))
			{
				this.Puton(itemData);
				this.PutonEnd();
			}
		}
	}

	/// <summary>
	/// IsIdle, IsWalking and IsFixed compare the machine's current state object by reference with
	/// the state fields built in InitAnimationMachine.
	/// </summary>
	public bool IsIdle
	{
		get
		{
			return this.animationMachine.state == this.idleState;
		}
	}

	public bool IsWalking
	{
		get
		{
			return this.animationMachine.state == this.moveState;
		}
	}

	public bool IsFixed
	{
		get
		{
			return this.animationMachine.state == this.fixedState;
		}
	}

	public bool CanFly
	{
		get
		{
			return this.mCanFly;
		}
		set
		{
			// Assigning the same value is a no-op; a real change runs PutonEnd, which replays walk
			// or idle so FilterAnimID picks the flying or ground variant.
			if (this.mCanFly == value)
			{
				return;
			}
			this.mCanFly = value;
			this.PutonEnd();
		}
	}

	public bool IsFlying
	{
		get
		{
			// All three must hold: a wing object is worn, its option allows flight, and CanFly is
			// on.
			return this.wing != null && this.wingFly && this.mCanFly;
		}
	}

	public float ShoeHeight
	{
		get
		{
			return this.fShoeHeight;
		}
		set
		{
			// Each of the three height setters applies the new value at once through ResetHeight.
			this.fShoeHeight = value;
			this.ResetHeight();
		}
	}

	public float EntityHeight
	{
		get
		{
			return this.fEntityHeight;
		}
		set
		{
			this.fEntityHeight = value;
			this.ResetHeight();
		}
	}

	public bool AutoSetHeight
	{
		get
		{
			return this.mAutoSetHeight;
		}
		set
		{
			this.mAutoSetHeight = value;
			this.ResetHeight();
		}
	}

	public float Height
	{
		get
		{
			// Example: with AutoSetHeight on and shoes whose "sd" child sat at world y -0.03, this
			// returns 0.03 and ResetHeight lifts EntityRoot by 0.03.
			if (this.mAutoSetHeight)
			{
				return this.fShoeHeight;
			}
			return this.fEntityHeight;
		}
	}

	public void ResetHeight()
	{
		// Has no effect when EntityRoot was never created, because SetEntityRootHeight checks it.
		this.SetEntityRootHeight(this.Height);
	}

	private AvatarShapeType avatarShapeType = AvatarShapeType.Normal;

	/// <summary>
	/// Called from the state callbacks: idle, move and fixed use Normal, dance and action card use
	/// Special.
	/// </summary>
	public void SetShape(AvatarShapeType type)
	{
		this.avatarShapeType = type;
		this.ResetAvatarShape();
	}

	private void ResetAvatarShape()
	{
		// Re-applies the current shape type to every worn addon and every worn shape record.
		foreach (KeyValuePair<uint, AvatarAddon> current in this.AddonObjects)
		{
			this.ResetAvatarShape(current.Value);
		}
		foreach (KeyValuePair<uint, AvatarShape> current2 in this.ShapeObjects)
		{
			this.ResetAvatarShape(current2.Value);
		}
	}

	private void ResetAvatarShape(AvatarAddon addon)
	{
		// Only entries tagged with a non-Normal shape type are toggled: those matching the actor's
		// current type are shown, the rest hidden. Entries tagged Normal keep their layer in every
		// shape.
		int num = 0;
		int num2 = addon.addons.Length;
		while (num < num2)
		{
			AvatarAddonInfo avatarAddonInfo = addon.addons[num];
			if (avatarAddonInfo.shapeType != AvatarShapeType.Normal)
			{
				if (avatarAddonInfo.shapeType == this.avatarShapeType)
				{
					this.Show(avatarAddonInfo.obj);
				}
				else
				{
					this.Hide(avatarAddonInfo.obj);
				}
			}
			num++;
		}
	}

	private void ResetAvatarShape(AvatarShape shape)
	{
		// Normal shows the normals and hides the specials; any other type does the reverse. Hiding
		// runs before showing, so an object in both lists ends up shown.
		if (this.avatarShapeType == AvatarShapeType.Normal)
		{
			foreach (GameObject current in shape.specials)
			{
				this.Hide(current);
			}
			foreach (GameObject current2 in shape.normals)
			{
				this.Show(current2);
			}
		}
		else
		{
			foreach (GameObject current3 in shape.normals)
			{
				this.Hide(current3);
			}
			foreach (GameObject current4 in shape.specials)
			{
				this.Show(current4);
			}
		}
	}

	private void AddAvatarShape(uint itemId, AvatarShape s)
	{
		// The first shape recorded for an item wins; a repeat call leaves the existing record and
		// does not re-apply it.
		if (this.ShapeObjects.ContainsKey(itemId))
		{
			return;
		}
		this.ShapeObjects.Add(itemId, s);
		this.ResetAvatarShape(s);
	}

	private void RemoveAvatarShape(uint itemId)
	{
		// Only drops the record; the objects' layers are left as they are.
		this.ShapeObjects.Remove(itemId);
	}

	/// <summary>
	/// uint.MaxValue means no item supplies motion; HasAvatarMotion compares against the same value
	/// written as 4294967295.
	/// </summary>
	private uint mAvatarMotionItemId = uint.MaxValue;

	public uint AvatarMotionItemId
	{
		get
		{
			return this.mAvatarMotionItemId;
		}
	}

	public bool HasAvatarMotion
	{
		get
		{
			return this.mAvatarMotionItemId != 4294967295u;
		}
	}

	/// <summary>
	/// Copies the idle and walk ids into the body's own AvatarMotion component added in AddBody,
	/// because the item's component is destroyed with the instantiated asset at the end of
	/// PutonAvatar.
	/// </summary>
	public void SetAvatarMotion(uint itemId, AvatarMotion m)
	{
		this.mAvatarMotionItemId = itemId;
		if (this.mAvatarMotion != null)
		{
			this.mAvatarMotion.idle = m.idle;
			this.mAvatarMotion.walk = m.walk;
		}
	}

	/// <summary>
	/// Clears the owner id and zeroes both motion ids on the body's component.
	/// </summary>
	public void RemoveAvatarMotion()
	{
		this.mAvatarMotionItemId = uint.MaxValue;
		if (this.mAvatarMotion != null)
		{
			this.mAvatarMotion.idle = 0;
			this.mAvatarMotion.walk = 0;
		}
	}

	/// <summary>
	/// Every put-on failure goes through here: it is logged at low level, then each listener in
	/// PutonFailed receives the same message through WeakAction.Execute.
	/// </summary>
	private void OnPutonFailed(string error)
	{
		DebugerLog.LogError(error, DebugerLog.ErrorLevel.LOW);
		WeakAction.Execute<string>(this.PutonFailed, error);
	}

	public List<Action<string>> PutonFailed = new List<Action<string>>();

	private bool enableExpression = true;

	private bool enableHair = true;

	private bool enableFinger = true;

	private bool enableShadow = true;

	public bool EnableExpression
	{
		get
		{
			return this.enableExpression;
		}
		set
		{
			this.enableExpression = value;
			// The flag is stored even when the faces do not exist yet; AddFace re-assigns it at
			// its end so the choice is applied once both faces are built.
			if (this.faceObj != null && this.faceObjLow != null)
			{
				Utility.Show(this.faceObj, this.enableExpression);
				Utility.Show(this.faceObjLow, !this.enableExpression);
			}
		}
	}

	public bool EnableHair
	{
		get
		{
			return this.enableHair;
		}
		set
		{
			this.enableHair = value;
			// Switches every worn Config of hair type, then drives EnableDynamicBone, so this flag
			// also turns dynamic-bone physics on or off for all worn items.
			foreach (KeyValuePair<uint, Config> current in this.goConfigs)
			{
				if (current.Value.type == Config.ConfigType.Hair)
				{
					current.Value.Set(value);
				}
			}
			this.EnableDynamicBone = this.enableHair;
		}
	}

	public bool EnableFinger
	{
		get
		{
			return this.enableFinger;
		}
		set
		{
			this.enableFinger = value;
			// Switches every worn Config of glove type; dynamic bones are not affected.
			foreach (KeyValuePair<uint, Config> current in this.goConfigs)
			{
				if (current.Value.type == Config.ConfigType.Glove)
				{
					current.Value.Set(value);
				}
			}
		}
	}

	public bool EnableShadow
	{
		get
		{
			return this.enableShadow;
		}
		set
		{
			this.enableShadow = value;
			// LoadShadow unloads every shadow type when the flag is false and loads the current
			// type when true.
			this.LoadShadow();
		}
	}

	public bool InGame
	{
		get
		{
			return this.bInGame;
		}
		set
		{
			this.bInGame = value;
		}
	}

	public bool EnableDecoration
	{
		get
		{
			// Decorations are always allowed outside the game; in the game they are allowed only
			// while the hide-decoration setting is off. DecorationFilter reads this on every
			// decoration put-on.
			return !this.InGame || !GameSetting.IsOn(GameSetting.SettingType.Setting_AvatarHideDecoration);
		}
	}

	/// <summary>
	/// Context-menu helper: moves every particle system object under the actor, inactive ones
	/// included, onto the actor's layer; HideParitcle below moves them onto "Hide".
	/// </summary>
	[ContextMenu("Show Particle")]
	public void ShowParticle()
	{
		ParticleSystem[] componentsInChildren = base.gameObject.GetComponentsInChildren<ParticleSystem>(true);
		for (int i = 0; i < componentsInChildren.Length; i++)
		{
			ParticleSystem particleSystem = componentsInChildren[i];
			particleSystem.gameObject.layer = base.gameObject.layer;
		}
	}

	[ContextMenu("Hide Particle")]
	public void HideParitcle()
	{
		ParticleSystem[] componentsInChildren = base.gameObject.GetComponentsInChildren<ParticleSystem>(true);
		for (int i = 0; i < componentsInChildren.Length; i++)
		{
			ParticleSystem particleSystem = componentsInChildren[i];
			particleSystem.gameObject.layer = LayerMask.NameToLayer("Hide");
		}
	}

	public override void OnGraphicsLevelChanged(int nLevel)
	{
		// Re-reads four graphics settings into the matching properties; setting EnableHair also
		// re-applies EnableDynamicBone.
		base.OnGraphicsLevelChanged(nLevel);
		this.EnableExpression = GameSetting.IsOn(GameSetting.SettingType.Setting_Expression);
		this.EnableFinger = GameSetting.IsOn(GameSetting.SettingType.Setting_Finger);
		this.EnableHair = GameSetting.IsOn(GameSetting.SettingType.Setting_DynamicBone);
		this.EnableShadow = GameSetting.IsOn(GameSetting.SettingType.Setting_AvatarShadow);
	}

	/// <summary>
	/// Filled in Init with the gender's default hair, jacket, glove, pant and shoes ids; PutonEnd
	/// puts any of them back when nothing built covers that part.
	/// </summary>
	private List<uint> defaults = new List<uint>();

	public List<uint> defaultAvatars
	{
		get
		{
			return this.defaults;
		}
	}

	[Range(-1f, 1f)]
	public float shoulderFemaleHeight = -0.1f;

	private Vector3 tempPos = Vector3.zero;

	private Quaternion tempRot = Quaternion.identity;

	private Vector3 tempScale = Vector3.one;

	private bool enableDynamicBone = true;

	private string DynamicBoneTemplateName = string.Empty;

	/// <summary>
	/// DynamicBone components added to EntityRoot for each item, removed with the item's built
	/// objects.
	/// </summary>
	private Dictionary<uint, List<DynamicBone>> activeDynamicBoneComponents = new Dictionary<uint, List<DynamicBone>>();

	/// <summary>
	/// Bone transforms moved from an item's asset into the body's skeleton, per item, so they
	/// survive the asset instance being destroyed.
	/// </summary>
	private Dictionary<uint, List<Transform>> additiveDynamicBones = new Dictionary<uint, List<Transform>>();

	/// <summary>
	/// Bind data found under each copied DynamicBone root, per item, re-bound whenever
	/// EnableDynamicBone changes.
	/// </summary>
	private Dictionary<uint, List<DynamicBoneBindData>> dynamicBoneBindDatas = new Dictionary<uint, List<DynamicBoneBindData>>();

	public bool EnableDynamicBone
	{
		get
		{
			return this.enableDynamicBone;
		}
		set
		{
			// Applies the flag three ways: enables or disables the copied components, activates or
			// deactivates plain additive bones, and re-binds every bind-data entry.
			this.enableDynamicBone = value;
			this.EnableAllDynamicBoneComponents(this.enableDynamicBone);
			this.EnableAllDynamicBone(this.enableDynamicBone);
			this.RebindDynamicBone(this.enableDynamicBone);
		}
	}

	public bool IsDynmicBone(Transform bone)
	{
		// Prefix test: a bone counts as dynamic when its name starts with the current template
		// name, e.g. template "abc" matches "abc_1" but not "x_abc".
		return bone.name.IndexOf(this.DynamicBoneTemplateName) == 0;
	}

	public DynamicBone GetDynamicBoneComponent(Transform bone)
	{
		// Linear search of the latest asset's DynamicBone components by root reference; returns
		// null when none were loaded or none use this bone as root.
		if (this.dynamicBoneComponents == null)
		{
			return null;
		}
		DynamicBone[] array = this.dynamicBoneComponents;
		for (int i = 0; i < array.Length; i++)
		{
			DynamicBone dynamicBone = array[i];
			if (dynamicBone.m_Root == bone)
			{
				return dynamicBone;
			}
		}
		return null;
	}

	public DynamicBoneCollider GetDynamicBoneCollider(DynamicBoneCollider collider)
	{
		// Matches by name because the source collider belongs to the discarded asset instance;
		// returns the first non-null body collider with the same name, or null.
		if (collider == null)
		{
			return null;
		}
		DynamicBoneCollider[] array = this.dynamicBoneColliders;
		for (int i = 0; i < array.Length; i++)
		{
			DynamicBoneCollider dynamicBoneCollider = array[i];
			if (!(dynamicBoneCollider == null))
			{
				if (dynamicBoneCollider.name == collider.name)
				{
					return dynamicBoneCollider;
				}
			}
		}
		return null;
	}

	public void AddDynamicBoneComponent(uint nItemID, DynamicBone db)
	{
		// Skips a component already copied for this item with the same root. Otherwise every
		// setting is copied onto a new component on EntityRoot; m_Root is kept as is because
		// ProcessBonedObject has already moved that bone into the body.
		if (this.IsActiveDynamicBoneComponent(nItemID, db))
		{
			return;
		}
		DynamicBone dynamicBone = this.EntityRoot.AddComponent<DynamicBone>();
		dynamicBone.m_Root = db.m_Root;
		dynamicBone.m_UpdateRate = db.m_UpdateRate;
		dynamicBone.m_Damping = db.m_Damping;
		dynamicBone.m_DampingDistrib = db.m_DampingDistrib;
		dynamicBone.m_Elasticity = db.m_Elasticity;
		dynamicBone.m_ElasticityDistrib = db.m_ElasticityDistrib;
		dynamicBone.m_Stiffness = db.m_Stiffness;
		dynamicBone.m_StiffnessDistrib = db.m_StiffnessDistrib;
		dynamicBone.m_Inert = db.m_Inert;
		dynamicBone.m_InertDistrib = db.m_InertDistrib;
		dynamicBone.m_Radius = db.m_Radius;
		dynamicBone.m_RadiusDistrib = db.m_RadiusDistrib;
		dynamicBone.m_EndLength = db.m_EndLength;
		dynamicBone.m_EndOffset = db.m_EndOffset;
		dynamicBone.m_Gravity = db.m_Gravity;
		dynamicBone.m_Force = db.m_Force;
		dynamicBone.m_Colliders = new List<DynamicBoneCollider>();
		// A source collider with no same-named body collider is added as null.
		foreach (DynamicBoneCollider current in db.m_Colliders)
		{
			DynamicBoneCollider dynamicBoneCollider = this.GetDynamicBoneCollider(current);
			dynamicBone.m_Colliders.Add(dynamicBoneCollider);
		}
		dynamicBone.m_FreezeAxis = db.m_FreezeAxis;
		// The copy starts in the current global enable state, so a later item matches earlier
		// ones.
		dynamicBone.enabled = this.EnableDynamicBone;
		if (!this.activeDynamicBoneComponents.ContainsKey(nItemID))
		{
			this.activeDynamicBoneComponents.Add(nItemID, new List<DynamicBone>());
		}
		this.activeDynamicBoneComponents[nItemID].Add(dynamicBone);
		if (!this.dynamicBoneBindDatas.ContainsKey(nItemID))
		{
			this.dynamicBoneBindDatas.Add(nItemID, new List<DynamicBoneBindData>());
		}
		// Bind data is gathered from under the root, inactive objects included. Only entries with
		// a parent_low are re-pointed to the body's bone of the same name, initialised and
		// recorded; the second loop binds every entry found.
		DynamicBoneBindData[] componentsInChildren = dynamicBone.m_Root.GetComponentsInChildren<DynamicBoneBindData>(true);
		DynamicBoneBindData[] array = componentsInChildren;
		for (int i = 0; i < array.Length; i++)
		{
			DynamicBoneBindData dynamicBoneBindData = array[i];
			if (dynamicBoneBindData.parent_low != null)
			{
				dynamicBoneBindData.parent_low = this.GetBone(dynamicBoneBindData.parent_low.name);
				dynamicBoneBindData.Init();
				this.dynamicBoneBindDatas[nItemID].Add(dynamicBoneBindData);
			}
		}
		array = componentsInChildren;
		for (int i = 0; i < array.Length; i++)
		{
			DynamicBoneBindData dynamicBoneBindData = array[i];
			dynamicBoneBindData.Bind(this.EnableDynamicBone);
		}
	}

	public void RemoveDynamicBoneBindData(uint nItemID)
	{
		// Each bind-data object is destroyed at once unless its transform is one of the item's
		// additive bones; those are destroyed by RemoveAdditiveDynamicBone, which
		// TakeoffAvatarObject calls after this.
		if (this.dynamicBoneBindDatas.ContainsKey(nItemID))
		{
			foreach (DynamicBoneBindData current in this.dynamicBoneBindDatas[nItemID])
			{
				if (!this.HasAdditiveDynamicBone(nItemID, current.transform))
				{
					UnityEngine.Object.DestroyImmediate(current.gameObject);
				}
			}
			this.dynamicBoneBindDatas.Remove(nItemID);
		}
	}

	public void EnableAllDynamicBoneComponents(bool bEnable)
	{
		foreach (KeyValuePair<uint, List<DynamicBone>> current in this.activeDynamicBoneComponents)
		{
			foreach (DynamicBone current2 in current.Value)
			{
				current2.enabled = bEnable;
			}
		}
	}

	public void RemoveActiveDynamicBoneComponent(uint nItemID)
	{
		// Component removal uses deferred Destroy, unlike the immediate destruction used for bones
		// and bind data.
		if (this.activeDynamicBoneComponents.ContainsKey(nItemID))
		{
			foreach (DynamicBone current in this.activeDynamicBoneComponents[nItemID])
			{
				UnityEngine.Object.Destroy(current);
			}
			this.activeDynamicBoneComponents.Remove(nItemID);
		}
	}

	private void RebindDynamicBone(bool bEnable)
	{
		foreach (KeyValuePair<uint, List<DynamicBoneBindData>> current in this.dynamicBoneBindDatas)
		{
			foreach (DynamicBoneBindData current2 in current.Value)
			{
				current2.Bind(bEnable);
			}
		}
	}

	/// <summary>
	/// A component counts as active when one copied for this item has the same root; false for
	/// unknown items.
	/// </summary>
	public bool IsActiveDynamicBoneComponent(uint nItemID, DynamicBone db)
	{
		if (this.activeDynamicBoneComponents.ContainsKey(nItemID))
		{
			foreach (DynamicBone current in this.activeDynamicBoneComponents[nItemID])
			{
				if (current.m_Root == db.m_Root)
				{
					return true;
				}
			}
			return false;
		}
		return false;
	}

	public void AddAdditiveDynamicBone(uint nItemID, Transform bone)
	{
		// Repeats and bones without a parent are ignored. The bone is re-parented under the body
		// bone named like its current parent; its local position, rotation and scale are saved and
		// restored around AttachToEntity so it keeps its offset from that bone.
		if (this.HasAdditiveDynamicBone(nItemID, bone))
		{
			return;
		}
		if (bone == null || bone.parent == null)
		{
			return;
		}
		GameObject gameObject = bone.gameObject;
		this.tempPos = gameObject.transform.localPosition;
		this.tempRot = gameObject.transform.localRotation;
		this.tempScale = gameObject.transform.localScale;
		this.AttachToEntity(bone.parent.name, gameObject);
		gameObject.transform.localPosition = this.tempPos;
		gameObject.transform.localRotation = this.tempRot;
		gameObject.transform.localScale = this.tempScale;
		if (!this.additiveDynamicBones.ContainsKey(nItemID))
		{
			this.additiveDynamicBones.Add(nItemID, new List<Transform>());
		}
		// Plain additive bones follow the dynamic-bone flag through SetActive; bones carrying bind
		// data stay active and are switched through Bind instead.
		if (gameObject.GetComponent<DynamicBoneBindData>() == null)
		{
			gameObject.SetActive(this.enableDynamicBone);
		}
		this.additiveDynamicBones[nItemID].Add(bone);
	}

	public void RemoveAdditiveDynamicBone(uint nItemID)
	{
		// Destroys the moved bones immediately, which also removes anything re-parented under
		// them.
		if (this.additiveDynamicBones.ContainsKey(nItemID))
		{
			foreach (Transform current in this.additiveDynamicBones[nItemID])
			{
				UnityEngine.Object.DestroyImmediate(current.gameObject);
			}
			this.additiveDynamicBones.Remove(nItemID);
		}
	}

	public bool HasAdditiveDynamicBone(uint nItemID, Transform bone)
	{
		return this.additiveDynamicBones.ContainsKey(nItemID) && this.additiveDynamicBones[nItemID].Contains(bone);
	}

	public void EnableAllDynamicBone(bool bEnable)
	{
		foreach (KeyValuePair<uint, List<Transform>> current in this.additiveDynamicBones)
		{
			foreach (Transform current2 in current.Value)
			{
				// Bones with bind data are skipped here for the same reason as in
				// AddAdditiveDynamicBone.
				if (!(current2.GetComponent<DynamicBoneBindData>() != null))
				{
					current2.gameObject.SetActive(bEnable);
				}
			}
		}
	}

	/// <summary>
	/// Last requested visibility, kept so LoadShadow can re-apply it to a newly loaded shadow.
	/// </summary>
	private bool showShadow = true;

	public void ShowShadow(bool bVisible)
	{
		this.showShadow = bVisible;
		// Only the object for the current type is toggled; NoShadow changes nothing but the stored
		// flag.
		if (this.shadowType == Actor.ShadowType.BlobShadow)
		{
			this.ShowBlobShadow(this.showShadow);
		}
		else if (this.shadowType == Actor.ShadowType.FakeBlobShadow)
		{
			this.ShowFakeBlobShadow(this.showShadow);
		}
		else if (this.shadowType == Actor.ShadowType.CrossShadow)
		{
			this.ShowCrossShadow(this.showShadow);
		}
		else if (this.shadowType == Actor.ShadowType.SimpleShadow)
		{
			this.ShowSimpleShadow(this.showShadow);
		}
	}

	private void LoadShadow()
	{
		// Each Load method returns early when its object already exists, and other types are not
		// unloaded here; ResetShadow unloads first when the type changes.
		if (!this.enableShadow)
		{
			this.UnloadShadow();
			return;
		}
		if (this.shadowType == Actor.ShadowType.BlobShadow)
		{
			this.LoadBlobShadow();
		}
		else if (this.shadowType == Actor.ShadowType.FakeBlobShadow)
		{
			this.LoadFakeBlobShadow();
		}
		else if (this.shadowType == Actor.ShadowType.CrossShadow)
		{
			this.LoadCrossShadow();
		}
		else if (this.shadowType == Actor.ShadowType.SimpleShadow)
		{
			this.LoadSimpleShadow();
		}
		this.ShowShadow(this.showShadow);
	}

	private void UnloadShadow()
	{
		this.UnloadBlobShadow();
		this.UnloadFakeBlobShadow();
		this.UnloadCrossShadow();
		this.UnloadSimpleShadow();
	}

	public void ResetShadow()
	{
		// Runs every frame from UpdateImp and does nothing while the type is unchanged. Example:
		// switching from SimpleShadow to CrossShadow destroys all shadow objects on the next
		// frame, loads the cross shadow and records the new type.
		if (this.shadowType != this.oldShadowType)
		{
			this.UnloadShadow();
			this.LoadShadow();
			this.oldShadowType = this.shadowType;
		}
	}

	/// <summary>
	/// Uses the cached prefab only; when it is not cached nothing is created and a later LoadShadow
	/// tries again. The instance is parented to the actor, given its layer, and its "Shadow",
	/// "Shadow L" and "Shadow R" followers are pointed at the spine and foot bones.
	/// </summary>
	private void LoadBlobShadow()
	{
		if (this.blobShadow != null)
		{
			return;
		}
		GameObject assetFromCaches = AvatarLoader.instance.GetAssetFromCaches(PathSetting.AvatarPath + AvatarTool.BlobShadowName);
		if (assetFromCaches != null)
		{
			this.blobShadow = (UnityEngine.Object.Instantiate(assetFromCaches) as GameObject);
		}
		if (this.blobShadow == null)
		{
			return;
		}
		Utility.Attach(base.gameObject, this.blobShadow);
		CSTransform.SetLayer(this.blobShadow, base.gameObject.layer, true);
		GameObject gameObject = GameUtils.FindGameObjectInChildrenByName(this.blobShadow, "Shadow");
		if (gameObject != null)
		{
			FollowObject component = gameObject.GetComponent<FollowObject>();
			if (component != null)
			{
				component.target = this.GetBone("Bip01 Spine");
			}
		}
		gameObject = GameUtils.FindGameObjectInChildrenByName(this.blobShadow, "Shadow L");
		if (gameObject != null)
		{
			FollowObject component2 = gameObject.GetComponent<FollowObject>();
			if (component2 != null)
			{
				component2.target = this.GetBone("Bip01 L Foot");
			}
		}
		gameObject = GameUtils.FindGameObjectInChildrenByName(this.blobShadow, "Shadow R");
		if (gameObject != null)
		{
			FollowObject component3 = gameObject.GetComponent<FollowObject>();
			if (component3 != null)
			{
				component3.target = this.GetBone("Bip01 R Foot");
			}
		}
	}

	private void UnloadBlobShadow()
	{
		// Destroy is deferred to the end of the frame; clearing the field lets LoadBlobShadow
		// build a new one straight away.
		if (this.blobShadow != null)
		{
			UnityEngine.Object.Destroy(this.blobShadow);
			this.blobShadow = null;
		}
	}

	private void ShowBlobShadow(bool bShow)
	{
		if (this.blobShadow != null)
		{
			this.blobShadow.SetActive(bShow);
		}
	}

	/// <summary>
	/// Like the blob shadow, except the foot children use FootShadowController with a footBone
	/// rather than FollowObject.
	/// </summary>
	private void LoadFakeBlobShadow()
	{
		if (this.fakeBlobShadow != null)
		{
			return;
		}
		GameObject assetFromCaches = AvatarLoader.instance.GetAssetFromCaches(PathSetting.AvatarPath + AvatarTool.FakeBlobShadowName);
		if (assetFromCaches != null)
		{
			this.fakeBlobShadow = (UnityEngine.Object.Instantiate(assetFromCaches) as GameObject);
		}
		if (this.fakeBlobShadow == null)
		{
			return;
		}
		Utility.Attach(base.gameObject, this.fakeBlobShadow);
		CSTransform.SetLayer(this.fakeBlobShadow, base.gameObject.layer, true);
		GameObject gameObject = GameUtils.FindGameObjectInChildrenByName(this.fakeBlobShadow, "Shadow");
		if (gameObject != null)
		{
			FollowObject component = gameObject.GetComponent<FollowObject>();
			if (component != null)
			{
				component.target = this.GetBone("Bip01 Spine");
			}
		}
		gameObject = GameUtils.FindGameObjectInChildrenByName(this.fakeBlobShadow, "Shadow L");
		if (gameObject != null)
		{
			FootShadowController component2 = gameObject.GetComponent<FootShadowController>();
			if (component2 != null)
			{
				component2.footBone = this.GetBone("Bip01 L Foot");
			}
		}
		gameObject = GameUtils.FindGameObjectInChildrenByName(this.fakeBlobShadow, "Shadow R");
		if (gameObject != null)
		{
			FootShadowController component3 = gameObject.GetComponent<FootShadowController>();
			if (component3 != null)
			{
				component3.footBone = this.GetBone("Bip01 R Foot");
			}
		}
	}

	private void UnloadFakeBlobShadow()
	{
		if (this.fakeBlobShadow != null)
		{
			UnityEngine.Object.Destroy(this.fakeBlobShadow);
			this.fakeBlobShadow = null;
		}
	}

	private void ShowFakeBlobShadow(bool bShow)
	{
		if (this.fakeBlobShadow != null)
		{
			this.fakeBlobShadow.SetActive(bShow);
		}
	}

	/// <summary>
	/// Only the two foot children are wired; this shadow has no spine follower.
	/// </summary>
	private void LoadCrossShadow()
	{
		if (this.crossShadow != null)
		{
			return;
		}
		GameObject assetFromCaches = AvatarLoader.instance.GetAssetFromCaches(PathSetting.AvatarPath + AvatarTool.CrossShadowName);
		if (assetFromCaches != null)
		{
			this.crossShadow = (UnityEngine.Object.Instantiate(assetFromCaches) as GameObject);
		}
		if (this.crossShadow == null)
		{
			return;
		}
		Utility.Attach(base.gameObject, this.crossShadow);
		CSTransform.SetLayer(this.crossShadow, base.gameObject.layer, true);
		GameObject gameObject = GameUtils.FindGameObjectInChildrenByName(this.crossShadow, "Shadow L");
		if (gameObject != null)
		{
			FootShadowController component = gameObject.GetComponent<FootShadowController>();
			if (component != null)
			{
				component.footBone = this.GetBone("Bip01 L Foot");
			}
		}
		gameObject = GameUtils.FindGameObjectInChildrenByName(this.crossShadow, "Shadow R");
		if (gameObject != null)
		{
			FootShadowController component2 = gameObject.GetComponent<FootShadowController>();
			if (component2 != null)
			{
				component2.footBone = this.GetBone("Bip01 R Foot");
			}
		}
	}

	private void UnloadCrossShadow()
	{
		if (this.crossShadow != null)
		{
			UnityEngine.Object.Destroy(this.crossShadow);
			this.crossShadow = null;
		}
	}

	private void ShowCrossShadow(bool bShow)
	{
		if (this.crossShadow != null)
		{
			this.crossShadow.SetActive(bShow);
		}
	}

	/// <summary>
	/// Only the "Shadow" child is wired, to the spine bone.
	/// </summary>
	private void LoadSimpleShadow()
	{
		if (this.simpleShadow != null)
		{
			return;
		}
		GameObject assetFromCaches = AvatarLoader.instance.GetAssetFromCaches(PathSetting.AvatarPath + AvatarTool.SimpleShadowName);
		if (assetFromCaches != null)
		{
			this.simpleShadow = (UnityEngine.Object.Instantiate(assetFromCaches) as GameObject);
		}
		if (this.simpleShadow == null)
		{
			return;
		}
		Utility.Attach(base.gameObject, this.simpleShadow);
		CSTransform.SetLayer(this.simpleShadow, base.gameObject.layer, true);
		GameObject gameObject = GameUtils.FindGameObjectInChildrenByName(this.simpleShadow, "Shadow");
		if (gameObject != null)
		{
			FollowObject component = gameObject.GetComponent<FollowObject>();
			if (component != null)
			{
				component.target = this.GetBone("Bip01 Spine");
			}
		}
	}

	private void UnloadSimpleShadow()
	{
		if (this.simpleShadow != null)
		{
			UnityEngine.Object.Destroy(this.simpleShadow);
			this.simpleShadow = null;
		}
	}

	private void ShowSimpleShadow(bool bShow)
	{
		if (this.simpleShadow != null)
		{
			this.simpleShadow.SetActive(bShow);
		}
	}

	protected bool IsAdditiveObject(GameObject obj)
	{
		// Same prefix test as IsDynmicBone, using "fx_" plus the asset name.
		return obj.name.IndexOf(this.AdditiveTemplateName) == 0;
	}

	protected void AddAdditiveObject(uint nItemID, GameObject obj)
	{
		// Repeats and parentless objects are ignored. The object is moved under the body node
		// named like its parent, keeping its local transform and taking the actor's layer. This
		// must happen before PutonAvatar destroys the asset instance, or the object would go with
		// it.
		if (this.HasAdditiveObject(nItemID, obj))
		{
			return;
		}
		if (obj == null || obj.transform.parent == null)
		{
			return;
		}
		GameObject gameObject = obj;
		this.tempPos = gameObject.transform.localPosition;
		this.tempRot = gameObject.transform.localRotation;
		this.tempScale = gameObject.transform.localScale;
		this.AttachToEntity(obj.transform.parent.name, gameObject);
		gameObject.transform.localPosition = this.tempPos;
		gameObject.transform.localRotation = this.tempRot;
		gameObject.transform.localScale = this.tempScale;
		CSTransform.SetLayer(gameObject.transform, base.gameObject.layer, true);
		if (!this.additiveObjects.ContainsKey(nItemID))
		{
			this.additiveObjects.Add(nItemID, new List<GameObject>());
		}
		this.additiveObjects[nItemID].Add(obj);
	}

	public void RemoveAdditiveObject(uint nItemID)
	{
		// Objects are destroyed immediately; Remove on a missing key is harmless, so unknown ids
		// are fine.
		if (this.additiveObjects.ContainsKey(nItemID))
		{
			foreach (GameObject current in this.additiveObjects[nItemID])
			{
				UnityEngine.Object.DestroyImmediate(current);
			}
		}
		this.additiveObjects.Remove(nItemID);
	}

	protected void ProcessAdditiveObjects(uint nItemID, GameObject part)
	{
		if (part == null)
		{
			return;
		}
		// Without the includeInactive argument only active objects are visited, and the part
		// itself is included; the array is built first, so moving objects inside the loop does not
		// disturb it.
		Transform[] componentsInChildren = part.GetComponentsInChildren<Transform>();
		if (componentsInChildren != null)
		{
			for (int i = 0; i < componentsInChildren.Length; i++)
			{
				Transform transform = componentsInChildren[i];
				if (this.IsAdditiveObject(transform.gameObject))
				{
					this.AddAdditiveObject(nItemID, transform.gameObject);
				}
			}
		}
	}

	public bool HasAdditiveObject(uint nItemID, GameObject obj)
	{
		return this.additiveObjects.ContainsKey(nItemID) && this.additiveObjects[nItemID].Contains(obj);
	}

	/// <summary>
	/// Cloth requested for the actor, including items still loading; IsOn and PutonAvatar's
	/// displacement test use this.
	/// </summary>
	private Dictionary<uint, ItemData> clothDatas = new Dictionary<uint, ItemData>();

	/// <summary>
	/// Cloth actually built on the body; PutonEnd's default refill and object displacement use
	/// this.
	/// </summary>
	private Dictionary<uint, ItemData> clothObjectDatas = new Dictionary<uint, ItemData>();

	/// <summary>
	/// Root object built by Attach for each built cloth item, destroyed in TakeoffAvatarObject.
	/// </summary>
	private Dictionary<uint, GameObject> clothObjects = new Dictionary<uint, GameObject>();

	/// <summary>
	/// Decoration counterparts of the three cloth dictionaries, with the same requested/built
	/// split.
	/// </summary>
	private Dictionary<uint, ItemData> decorationDatas = new Dictionary<uint, ItemData>();

	private Dictionary<uint, ItemData> decorationObjectDatas = new Dictionary<uint, ItemData>();

	private Dictionary<uint, GameObject> decorationObjects = new Dictionary<uint, GameObject>();

	/// <summary>
	/// Addon records per cloth item; their entries point at the created instances after PutonAddon.
	/// </summary>
	private Dictionary<uint, AvatarAddon> AddonObjects = new Dictionary<uint, AvatarAddon>();

	private Dictionary<uint, AvatarShape> ShapeObjects = new Dictionary<uint, AvatarShape>();

	/// <summary>
	/// Hair and glove Config components per cloth item, toggled by EnableHair and EnableFinger.
	/// </summary>
	private Dictionary<uint, Config> goConfigs = new Dictionary<uint, Config>();

	private Dictionary<uint, List<GameObject>> additiveObjects = new Dictionary<uint, List<GameObject>>();

	/// <summary>
	/// Ground addon instances, moved to the footstep position each LateUpdate.
	/// </summary>
	private List<GameObject> addonGround = new List<GameObject>();

	private List<GameObject> addonLShoulder = new List<GameObject>();

	private List<GameObject> addonRShoulder = new List<GameObject>();

	/// <summary>
	/// Beauty sub-types that DecorationFilter blocks while decorations are disabled.
	/// </summary>
	private ArrayList FilterDecorationTypeList = new ArrayList
	{
		ItemBeautyPolicy.EnmItemBeauty_Ear,
		ItemBeautyPolicy.EnmItemBeauty_LHand,
		ItemBeautyPolicy.EnmItemBeauty_RHand,
		ItemBeautyPolicy.EnmItemBeauty_Body,
		ItemBeautyPolicy.EnmItemBeauty_Back,
		ItemBeautyPolicy.EnmItemBeauty_Tail,
		ItemBeautyPolicy.EnmItemBeauty_LShoulder,
		ItemBeautyPolicy.EnmItemBeauty_RShoulder,
		ItemBeautyPolicy.EnmItemBeauty_Wing,
		ItemBeautyPolicy.EnmItemBeauty_Plane,
		ItemBeautyPolicy.EnmItemBeauty_Pig,
		ItemBeautyPolicy.EnmItemBeauty_Cloak,
		ItemBeautyPolicy.EnmItemBeauty_Ground
	};

	public uint mGender
	{
		get;
		set;
	}

	public bool Init(uint gender)
	{
		// Order matters: AddBody creates EntityRoot and collects bones, which AddFace (head bone),
		// the animation components and the shadows all need. Init always returns true, even when
		// the body prefab was missing.
		this.hideLayer = LayerMask.NameToLayer("Hide");
		this.mGender = gender;
		this.AddBody();
		this.AddFace();
		// Both loaders report into AvatarLoadCompleted; the same method serves mesh and texture
		// items.
		WeakAction.Add<string>(AvatarLoader.instance.AssetLoaded, new Action<string>(this.AvatarLoadCompleted));
		WeakAction.Add<string>(TextureLoader.instance.AssetLoaded, new Action<string>(this.AvatarLoadCompleted));
		this.defaults.Add(AvatarTool.GetDefaultAvatar(ClothPartPolicy.HAIR, this.mGender));
		this.defaults.Add(AvatarTool.GetDefaultAvatar(ClothPartPolicy.JACKET, this.mGender));
		this.defaults.Add(AvatarTool.GetDefaultAvatar(ClothPartPolicy.GLOVE, this.mGender));
		this.defaults.Add(AvatarTool.GetDefaultAvatar(ClothPartPolicy.PANT, this.mGender));
		this.defaults.Add(AvatarTool.GetDefaultAvatar(ClothPartPolicy.SHOES, this.mGender));
		this.AddFaceAnimationComponent();
		this.AddAnimationComponent();
		this.LoadShadow();
		this.InitAnimationMachine();
		return true;
	}

	private void Show(GameObject go)
	{
		// Show and Hide work by layer rather than SetActive, so hidden parts keep running.
		CSTransform.SetLayer(go, base.gameObject.layer, true);
	}

	private void Hide(GameObject go)
	{
		CSTransform.SetLayer(go, this.hideLayer, true);
	}

	protected void AddBody()
	{
		// Gender picks the body prefab; if it is not cached an error is logged and the actor is
		// left without EntityRoot.
		string text = PathSetting.AvatarPath;
		if (this.mGender == GenderPolicy.MALE)
		{
			text += AvatarTool.DefaultMale;
		}
		else
		{
			text += AvatarTool.DefaultFemale;
		}
		GameObject assetFromCaches = AvatarLoader.instance.GetAssetFromCaches(text);
		if (assetFromCaches == null)
		{
			DebugerLog.LogError("Actor.AddBody: " + text + " doesn't exist!");
			return;
		}
		this.EntityRoot = (UnityEngine.Object.Instantiate(assetFromCaches) as GameObject);
		this.EntityRoot.name = "EntityRoot";
		if (this.EntityRoot == null)
		{
			DebugerLog.LogError("Actor.AddBody: " + text + " doesn't exist!");
		}
		else
		{
			this.boneOffset = this.EntityRoot.GetComponent<BoneOffset>();
			this.dynamicBoneColliders = this.EntityRoot.GetComponentsInChildren<DynamicBoneCollider>();
			this.CollectBones();
			// The footstep bone is the one the Ground beauty slot attaches to; LateUpdate
			// positions ground items from it.
			this.footstepBone = this.GetBone(AvatarTool.GetBoneName(ItemBeautyPolicy.EnmItemBeauty_Ground));
			Utility.Attach(base.gameObject, this.EntityRoot);
		}
		// This body-owned AvatarMotion is what SetAvatarMotion fills and FilterAnimID reads.
		this.mAvatarMotion = this.EntityRoot.AddComponent<AvatarMotion>();
	}

	protected void AddFace()
	{
		Transform bone = this.GetBone("Bip01 Head");
		// FaceRoot goes under the head bone when it exists; otherwise it stays at scene root and
		// an error is logged. Both faces are children of it, so ShowFace toggles them together.
		this.faceRoot = new GameObject("FaceRoot");
		if (bone != null)
		{
			Utility.Attach(bone.gameObject, this.faceRoot);
		}
		else
		{
			DebugerLog.LogError("Actor.AddFace: Bone(\"Bip01 Head\") cant be found~!!");
		}
		CSTransform.Reset(this.faceRoot.transform);
		string text = PathSetting.AvatarPath;
		string text2 = PathSetting.AvatarPath;
		if (this.mGender == GenderPolicy.MALE)
		{
			text += AvatarTool.DefaultMaleFace;
			text2 += AvatarTool.DefaultMaleFaceLow;
		}
		else
		{
			text += AvatarTool.DefaultFemaleFace;
			text2 += AvatarTool.DefaultFemaleFaceLow;
		}
		GameObject assetFromCaches = AvatarLoader.instance.GetAssetFromCaches(text);
		if (assetFromCaches != null)
		{
			this.faceObj = (UnityEngine.Object.Instantiate(assetFromCaches) as GameObject);
			if (this.faceObj == null)
			{
				DebugerLog.LogError("Actor.AddFace: faceObj is null~!!");
			}
			else
			{
				Utility.Attach(this.faceRoot, this.faceObj);
				CSTransform.Reset(this.faceObj.transform);
				this.faceObj.name = "EntityFace";
				SkinnedMeshRenderer[] componentsInChildren = this.faceObj.GetComponentsInChildren<SkinnedMeshRenderer>(true);
				if (componentsInChildren != null && componentsInChildren.Length > 0)
				{
					// Only the first skinned renderer's main texture is kept as the default face
					// texture.
					this.faceTexture = componentsInChildren[0].material.GetTexture("_MainTex");
				}
			}
		}
		else
		{
			DebugerLog.LogError("Actor.AddFace: " + text + " doesn't exist!");
		}
		assetFromCaches = AvatarLoader.instance.GetAssetFromCaches(text2);
		if (assetFromCaches != null)
		{
			this.faceObjLow = (UnityEngine.Object.Instantiate(assetFromCaches) as GameObject);
			if (this.faceObjLow == null)
			{
				DebugerLog.LogError("Actor.AddFace: faceObjLow is null~!!");
			}
			else
			{
				Utility.Attach(this.faceRoot, this.faceObjLow);
				CSTransform.Reset(this.faceObjLow.transform);
			}
		}
		else
		{
			DebugerLog.LogError("Actor.AddFace: " + text2 + " doesn't exist!");
		}
		// Self-assignment re-runs the setter now that both faces may exist, leaving one of them
		// visible.
		this.EnableExpression = this.enableExpression;
	}

	private void ShowFace(bool bShow)
	{
		// Hides both faces at once; used while a face decoration replaces them.
		Utility.Show(this.faceRoot, bShow);
	}

	private void ChangeFaceTexture(Texture texture)
	{
		// A null texture is logged and ignored, leaving the faces unchanged.
		if (texture == null)
		{
			Debug.LogError("Actor:ChangeFaceTexture texture is NULL!");
			return;
		}
		if (this.faceObj != null)
		{
			SkinnedMeshRenderer[] componentsInChildren = this.faceObj.GetComponentsInChildren<SkinnedMeshRenderer>(true);
			if (componentsInChildren != null)
			{
				SkinnedMeshRenderer[] array = componentsInChildren;
				for (int i = 0; i < array.Length; i++)
				{
					SkinnedMeshRenderer skinnedMeshRenderer = array[i];
					// Writing through .materials affects only this renderer's material instances;
					// every material on every skinned renderer in both faces gets the texture.
					Material[] materials = skinnedMeshRenderer.materials;
					for (int j = 0; j < materials.Length; j++)
					{
						Material material = materials[j];
						material.SetTexture("_MainTex", texture);
					}
				}
			}
		}
		if (this.faceObjLow != null)
		{
			SkinnedMeshRenderer[] componentsInChildren2 = this.faceObjLow.GetComponentsInChildren<SkinnedMeshRenderer>(true);
			if (componentsInChildren2 != null)
			{
				SkinnedMeshRenderer[] array2 = componentsInChildren2;
				for (int k = 0; k < array2.Length; k++)
				{
					SkinnedMeshRenderer skinnedMeshRenderer2 = array2[k];
					Material[] materials = skinnedMeshRenderer2.materials;
					for (int j = 0; j < materials.Length; j++)
					{
						Material material = materials[j];
						material.SetTexture("_MainTex", texture);
					}
				}
			}
		}
	}

	protected void AddEmotion(GameObject obj)
	{
		// Any previous emotion object is destroyed first, so at most one exists. A null argument
		// just clears it. Without a head bone the object keeps its parent but its transform is
		// still reset.
		this.RemoveEmotion();
		this.emotionObj = obj;
		if (this.emotionObj == null)
		{
			return;
		}
		Transform bone = this.GetBone("Bip01 Head");
		if (bone != null)
		{
			Utility.Attach(bone.gameObject, this.emotionObj);
		}
		CSTransform.Reset(this.emotionObj.transform);
	}

	protected void RemoveEmotion()
	{
		if (this.emotionObj != null)
		{
			UnityEngine.Object.Destroy(this.emotionObj);
			this.emotionObj = null;
		}
	}

	public virtual void OnEnable()
	{
		// Replays walk or idle to match the current state after the component is re-enabled; other
		// states are left as they are.
		if (this.IsWalking)
		{
			this.Walk(true);
		}
		else if (this.IsIdle)
		{
			this.Idle();
		}
	}

	public virtual void ShowEntity()
	{
		if (this.spriteHand != null)
		{
			this.spriteHand.RefreshPosition();
		}
	}

	public override void OnDestroy()
	{
		// Entering the stop state closes the wink task before the shadows are destroyed and the
		// base teardown runs.
		this.Stop();
		this.UnloadShadow();
		base.OnDestroy();
	}

	public void PutonDefaultAvatar()
	{
		// Because bReset is true, every decoration is taken off before the defaults are worn.
		this.Wear(this.defaults, true);
	}

	public void TakeOffAllDecoration()
	{
		// Clearing the requested list first also makes AvatarLoadCompleted skip decorations that
		// finish loading later. Values are copied to a list because TakeoffDecorationObject
		// removes from decorationObjectDatas during the loop.
		this.decorationDatas.Clear();
		List<ItemData> list = new List<ItemData>();
		foreach (KeyValuePair<uint, ItemData> current in this.decorationObjectDatas)
		{
			list.Add(current.Value);
		}
		foreach (ItemData current2 in list)
		{
			this.TakeoffDecorationObject(current2);
		}
	}

	public bool IsOn(uint nItemID)
	{
		// Checks the requested dictionaries, so an item that is still loading counts as on.
		return this.ClothIsOn(nItemID) || this.DecorationIsOn(nItemID);
	}

	public bool ClothIsOn(uint nItemID)
	{
		return this.clothDatas.ContainsKey(nItemID);
	}

	public bool DecorationIsOn(uint nItemID)
	{
		return this.decorationDatas.ContainsKey(nItemID);
	}

	/// <summary>
	/// Returns the items displaced by this one, or null when it was already on or failed.
	/// </summary>
	public List<ItemData> Wear(uint nItemID)
	{
		this.PutonBegin();
		List<ItemData> result = this.Puton(nItemID);
		this.PutonEnd();
		return result;
	}

	public void Wear(List<uint> lstItemID, bool bReset = true)
	{
		// bReset removes decorations only; cloth is replaced only where a new item intersects it.
		// Ids are put on in order, so a later id displaces an earlier one it intersects.
		if (lstItemID == null)
		{
			return;
		}
		if (bReset)
		{
			this.TakeOffAllDecoration();
		}
		this.PutonBegin();
		foreach (uint current in lstItemID)
		{
			this.Puton(current);
		}
		this.PutonEnd();
	}

	public void ResetAllAvatars(List<uint> news_)
	{
		// Example: wearing {1,2,3} with news_ {2,4}: 1 and 3 are taken off (each running
		// PutonEnd), 2 is kept, and only 4 is worn. The input is copied, so the caller's list is
		// untouched.
		List<uint> list = new List<uint>(news_);
		List<uint> allAvatar = this.GetAllAvatar();
		foreach (uint current in allAvatar)
		{
			if (!list.Contains(current))
			{
				this.Takeoff(current, true);
			}
			else
			{
				list.Remove(current);
			}
		}
		this.Wear(list, false);
	}

	public List<uint> GetAllAvatar()
	{
		// Cloth ids come first, then decoration ids.
		List<uint> list = new List<uint>();
		foreach (KeyValuePair<uint, ItemData> current in this.clothDatas)
		{
			list.Add(current.Key);
		}
		foreach (KeyValuePair<uint, ItemData> current2 in this.decorationDatas)
		{
			list.Add(current2.Key);
		}
		return list;
	}

	private void PutonBegin()
	{
	}

	public void PutonEnd()
	{
		// A default is put on only when no built cloth item IsBelongTo it, which refills a part
		// left bare after a takeoff.
		foreach (uint id in this.defaults)
		{
			ItemData item = Singleton<ItemReader>.instance.GetItem(id);
			if (item != null)
			{
				bool flag = false;
				foreach (KeyValuePair<uint, ItemData> current in this.clothObjectDatas)
				{
					if (current.Value.IsBelongTo(item))
					{
						flag = true;
					}
				}
				if (!flag)
				{
					this.Puton(id);
				}
			}
		}
		// Replaying walk or idle lets FilterAnimID account for wings or motion items that were
		// just added or removed.
		if (this.IsWalking)
		{
			this.Walk(true);
		}
		else if (this.IsIdle)
		{
			this.Idle();
		}
		this.ResetHeight();
	}

	private void SetEntityRootHeight(float height)
	{
		if (this.EntityRoot)
		{
			CSTransform.SetLocalY(this.EntityRoot.transform, height);
		}
	}

	private List<ItemData> Puton(uint nItemID)
	{
		// An item already requested is ignored and null is returned; an id missing from the item
		// table is reported as a failure.
		if (this.IsOn(nItemID))
		{
			return null;
		}
		ItemData item = Singleton<ItemReader>.instance.GetItem(nItemID);
		if (item == null)
		{
			this.OnPutonFailed(string.Concat(new object[]
			{
				"Actor.Puton: Item (",
				nItemID,
				") can't be found in item table!"
			}));
			return null;
		}
		return this.Puton(item);
	}

	private List<ItemData> Puton(ItemData item)
	{
		if (item == null)
		{
			return null;
		}
		// Common-gender items fit either gender; any other mismatch is reported and nothing is
		// worn.
		if (item.Gender != GenderPolicy.COMMON && item.Gender != this.mGender)
		{
			this.OnPutonFailed("Actor.Puton: Item (" + item.Id + ")'s gender mismatch! ");
			return null;
		}
		List<ItemData> result = null;
		if (item.isCloth)
		{
			result = this.PutonAvatar(item);
		}
		else if (item.isBeauty)
		{
			result = this.PutonDecoration(item);
		}
		else
		{
			this.OnPutonFailed("Actor.Puton: Item (" + item.Id + ")'s type is error(not cloth or beauty)!");
		}
		return result;
	}

	public void Takeoff(uint nItemID, bool bReset = true)
	{
		// Ids not on are ignored; with bReset, PutonEnd refills defaults and replays the animation
		// afterwards.
		if (!this.IsOn(nItemID))
		{
			return;
		}
		this.Takeoff(Singleton<ItemReader>.instance.GetItem(nItemID));
		if (bReset)
		{
			this.PutonEnd();
		}
	}

	private void Takeoff(ItemData item)
	{
		if (item == null)
		{
			return;
		}
		if (item.isCloth)
		{
			this.TakeoffAvatar(item);
		}
		else if (item.isBeauty)
		{
			this.TakeoffDecoration(item);
		}
	}

	private List<ItemData> PutonAvatar(ItemData item)
	{
		if (item == null)
		{
			this.OnPutonFailed("PutonAvatar: item is null!");
			return null;
		}
		// First pass works on requested data: every worn cloth item that intersects the new one is
		// dropped, and the new item is recorded even if its asset is not cached yet.
		List<ItemData> list = new List<ItemData>();
		foreach (KeyValuePair<uint, ItemData> current in this.clothDatas)
		{
			if (item.IsIntersect(current.Value))
			{
				list.Add(current.Value);
			}
		}
		foreach (ItemData current2 in list)
		{
			this.TakeoffAvatarData(current2);
		}
		if (!this.clothDatas.ContainsKey(item.Id))
		{
			this.clothDatas.Add(item.Id, item);
		}
		string itemFileName = AvatarTool.GetItemFileName(item);
		GameObject assetFromCaches = AvatarLoader.instance.GetAssetFromCaches(itemFileName);
		// Not cached: loading is requested, the item is parked under its file name, and the
		// displaced data items are returned; AvatarLoadCompleted finishes the job later.
		if (assetFromCaches == null)
		{
			AvatarLoader.instance.AddPendingLoad(itemFileName);
			if (!this.PendingWears.ContainsKey(itemFileName))
			{
				this.PendingWears.Add(itemFileName, item);
			}
			return list;
		}
		DebugerLog.Log("Instantiate: " + itemFileName);
		GameObject gameObject = UnityEngine.Object.Instantiate(assetFromCaches) as GameObject;
		if (gameObject == null)
		{
			this.OnPutonFailed("PutonAvatar: " + itemFileName + " isn't GameObject!");
			return null;
		}
		// The list is reused: from here it holds the built cloth items whose objects this item
		// displaces, and that is what is returned.
		list.Clear();
		foreach (KeyValuePair<uint, ItemData> current3 in this.clothObjectDatas)
		{
			if (item.IsIntersect(current3.Value))
			{
				list.Add(current3.Value);
			}
		}
		foreach (ItemData current4 in list)
		{
			this.TakeoffAvatarObject(current4);
		}
		// The child holding the item's parts is named by concatenating the names of its suit
		// parts, in suit-list order.
		List<uint> suitList = item.SuitList;
		string text = string.Empty;
		if (suitList != null)
		{
			foreach (uint current5 in suitList)
			{
				text += AvatarTool.ClothTypeToName(current5);
				if (current5 == ClothPartPolicy.SHOES)
				{
					// Example: an "sd" child at world y -0.02 gives fShoeHeight 0.02; without it
					// the default 0.01 is used. PutonEnd applies it through ResetHeight.
					this.fShoeHeight = Actor.DefaultShoeHeight;
					Transform transform = AvatarTool.FindChildByName(gameObject.transform, "sd");
					if (transform != null)
					{
						this.fShoeHeight = -transform.position.y;
					}
				}
			}
		}
		if (string.IsNullOrEmpty(text))
		{
			this.OnPutonFailed("PutonAvatar: Item(" + item.Id + ")'s suits is empty!");
			UnityEngine.Object.Destroy(gameObject);
			gameObject = null;
			return null;
		}
		Transform transform2 = AvatarTool.FindChildByName(gameObject.transform, text);
		if (transform2 == null)
		{
			this.OnPutonFailed(string.Concat(new object[]
			{
				"PutonAvatar: Item(",
				item.Id,
				")'s ",
				text,
				" can't be found!"
			}));
			UnityEngine.Object.Destroy(gameObject);
			gameObject = null;
			return null;
		}
		// Both are set before Attach because ProcessBonedObject uses them to spot and copy dynamic
		// bones.
		this.DynamicBoneTemplateName = assetFromCaches.name;
		this.dynamicBoneComponents = gameObject.GetComponents<DynamicBone>();
		// Attach rebuilds the suit child as a new hierarchy under EntityRoot, with skinned meshes
		// bound to the body's bones.
		GameObject gameObject2 = this.Attach(item.Id, this.EntityRoot, transform2);
		if (gameObject2 != null)
		{
			this.AdditiveTemplateName = "fx_" + assetFromCaches.name;
			// Additive objects are pulled out of the instance now, before it is destroyed below.
			this.ProcessAdditiveObjects(item.Id, gameObject);
			Config component = gameObject2.GetComponent<Config>();
			if (component != null)
			{
				// High and Low are the built object's children named with "_h" and "_l"; the
				// initial state follows the current hair or finger flag.
				component.High = GameUtils.FindGameObjectInChildrenByName(gameObject2, gameObject2.name + "_h");
				component.Low = GameUtils.FindGameObjectInChildrenByName(gameObject2, gameObject2.name + "_l");
				if (component.type == Config.ConfigType.Hair)
				{
					component.Set(this.EnableHair);
				}
				else if (component.type == Config.ConfigType.Glove)
				{
					component.Set(this.EnableFinger);
				}
				this.goConfigs.Add(item.Id, component);
			}
			CSTransform.SetLayer(gameObject2.transform, base.gameObject.layer, true);
			this.clothObjectDatas.Add(item.Id, item);
			this.clothObjects.Add(item.Id, gameObject2);
		}
		// Addons, motion and shape are read from the instance's root and copied or applied before
		// it goes away.
		AvatarAddon component2 = gameObject.GetComponent<AvatarAddon>();
		if (component2 != null)
		{
			this.PutonAddon(item.Id, component2);
		}
		AvatarMotion component3 = gameObject.GetComponent<AvatarMotion>();
		if (component3 != null)
		{
			this.SetAvatarMotion(item.Id, component3);
		}
		AvatarShape component4 = gameObject.GetComponent<AvatarShape>();
		if (component4 != null)
		{
			this.AddAvatarShape(item.Id, component4);
		}
		// Everything needed has been copied or re-parented out, so the asset instance is destroyed
		// immediately.
		UnityEngine.Object.DestroyImmediate(gameObject);
		gameObject = null;
		return list;
	}

	private void TakeoffAvatarData(ItemData item)
	{
		if (item == null)
		{
			return;
		}
		// Only forgets the request; the built objects stay until TakeoffAvatarObject.
		this.clothDatas.Remove(item.Id);
	}

	private void TakeoffAvatarObject(ItemData item)
	{
		if (item == null)
		{
			return;
		}
		// Removes everything built for the item. Bind data is removed before the additive bones so
		// its check still sees which transforms those bones own. Motion is cleared only when this
		// item supplied it.
		this.clothObjectDatas.Remove(item.Id);
		this.goConfigs.Remove(item.Id);
		this.RemoveActiveDynamicBoneComponent(item.Id);
		this.RemoveDynamicBoneBindData(item.Id);
		this.RemoveAdditiveDynamicBone(item.Id);
		this.RemoveAdditiveObject(item.Id);
		this.TakeoffAddon(item.Id);
		this.RemoveAvatarShape(item.Id);
		if (item.Id == this.AvatarMotionItemId)
		{
			this.RemoveAvatarMotion();
		}
		GameObject gameObject;
		this.clothObjects.TryGetValue(item.Id, out gameObject);
		if (gameObject != null)
		{
			UnityEngine.Object.Destroy(gameObject);
			gameObject = null;
		}
		this.clothObjects.Remove(item.Id);
	}

	private void TakeoffAvatar(ItemData item)
	{
		this.TakeoffAvatarData(item);
		this.TakeoffAvatarObject(item);
	}

	private void PutonAddon(uint itemId, AvatarAddon addon)
	{
		// A second call for the same item is ignored. Each entry's obj is overwritten with the
		// instance created for it, so later shape toggling and TakeoffAddon act on instances, not
		// source assets.
		if (this.AddonObjects.ContainsKey(itemId))
		{
			return;
		}
		int num = 0;
		int num2 = addon.addons.Length;
		while (num < num2)
		{
			AvatarAddonInfo avatarAddonInfo = addon.addons[num];
			addon.addons[num].obj = this.PutonAddon(itemId, avatarAddonInfo.type, avatarAddonInfo.obj);
			num++;
		}
		this.AddonObjects.Add(itemId, addon);
		this.ResetAvatarShape(addon);
	}

	private GameObject PutonAddon(uint itemId, AvatarAddonType type, GameObject asset)
	{
		// Ground and shoulder addons go under EntityRoot with the asset's own local transform and
		// are tracked in the position lists.
		GameObject gameObject = UnityEngine.Object.Instantiate(asset) as GameObject;
		GameObject gameObject2;
		if (type == AvatarAddonType.Addon_Ground || type == AvatarAddonType.Addon_LShoulder || type == AvatarAddonType.Addon_RShoulder)
		{
			Utility.Attach(this.EntityRoot, gameObject);
			gameObject.transform.localPosition = asset.transform.localPosition;
			gameObject.transform.localRotation = asset.transform.localRotation;
			gameObject.transform.localScale = asset.transform.localScale;
			if (type == AvatarAddonType.Addon_Ground)
			{
				this.addonGround.Add(gameObject);
			}
			else if (type == AvatarAddonType.Addon_LShoulder)
			{
				this.addonLShoulder.Add(gameObject);
			}
			else if (type == AvatarAddonType.Addon_RShoulder)
			{
				this.addonRShoulder.Add(gameObject);
			}
			gameObject2 = gameObject;
		}
		else if (type == AvatarAddonType.Addon_Wing)
		{
			string boneName = AvatarTool.GetBoneName(ItemBeautyPolicy.EnmItemBeauty_Wing);
			Transform transform = AvatarTool.FindChildByName(this.BonesRoot.transform, boneName);
			if (transform == null)
			{
				this.OnPutonFailed("PutonDecoration: " + boneName + "can't be found!");
			}
			else
			{
				Utility.Attach(transform.gameObject, gameObject);
			}
			// Wing addons are attached to the wing bone; female actors get an x offset of 0.05,
			// males none.
			if (this.mGender == GenderPolicy.FEMALE)
			{
				gameObject.transform.localPosition = new Vector3(0.05f, 0f, 0f);
			}
			else
			{
				gameObject.transform.localPosition = Vector3.zero;
			}
			gameObject.transform.localRotation = Quaternion.identity;
			gameObject.transform.localScale = Vector3.one;
			CSTransform.Reset(AvatarTool.FindChildByName(gameObject.transform, "BoneRoot"));
			gameObject2 = gameObject;
		}
		else
		{
			// Other types: when the instance has a child named for the slot, that child is
			// re-parented to a skeleton bone or rebuilt by Attach, and the instance is destroyed;
			// a re-parented child has already left it. Otherwise the whole instance is attached to
			// the slot's bone with reset transforms.
			string text = AvatarTool.DecorationsTypeToName(AvatarTool.GetItemBeauty(type));
			Transform transform2 = AvatarTool.FindChildByName(gameObject.transform, text);
			if (transform2 != null)
			{
				gameObject2 = this.ProcessBoneChildObject(transform2.gameObject);
				if (gameObject2 == null)
				{
					gameObject2 = this.Attach(itemId, this.EntityRoot, transform2);
				}
				UnityEngine.Object.DestroyImmediate(gameObject);
				gameObject = null;
			}
			else
			{
				string boneName2 = AvatarTool.GetBoneName(AvatarTool.GetItemBeauty(type));
				Transform transform3 = AvatarTool.FindChildByName(this.BonesRoot.transform, boneName2);
				if (transform3 == null)
				{
					this.OnPutonFailed("PutonDecoration: " + boneName2 + "can't be found!");
				}
				else
				{
					Utility.Attach(transform3.gameObject, gameObject);
				}
				CSTransform.Reset(gameObject.transform);
				CSTransform.Reset(AvatarTool.FindChildByName(gameObject.transform, "BoneRoot"));
				gameObject2 = gameObject;
			}
		}
		// A null result means nothing usable was built, so the fresh instance is destroyed.
		if (gameObject2 != null)
		{
			CSTransform.SetLayer(gameObject2.transform, base.gameObject.layer, true);
		}
		else
		{
			UnityEngine.Object.DestroyImmediate(gameObject);
			gameObject = null;
		}
		return gameObject2;
	}

	private void TakeoffAddon(uint itemId)
	{
		if (!this.AddonObjects.ContainsKey(itemId))
		{
			return;
		}
		this.TakeoffAddon(this.AddonObjects[itemId]);
		this.AddonObjects.Remove(itemId);
	}

	private void TakeoffAddon(AvatarAddon addon)
	{
		// Each instance is dropped from whichever position list it was in and destroyed.
		int num = 0;
		int num2 = addon.addons.Length;
		while (num < num2)
		{
			AvatarAddonInfo avatarAddonInfo = addon.addons[num];
			if (avatarAddonInfo.type == AvatarAddonType.Addon_Ground)
			{
				this.addonGround.Remove(avatarAddonInfo.obj);
			}
			if (avatarAddonInfo.type == AvatarAddonType.Addon_LShoulder)
			{
				this.addonLShoulder.Remove(avatarAddonInfo.obj);
			}
			if (avatarAddonInfo.type == AvatarAddonType.Addon_RShoulder)
			{
				this.addonRShoulder.Remove(avatarAddonInfo.obj);
			}
			UnityEngine.Object.Destroy(avatarAddonInfo.obj);
			num++;
		}
	}

	private bool DecorationFilter(ItemData item)
	{
		// Returns true when the item must be skipped. Nothing is filtered while decorations are
		// enabled; otherwise a null item is skipped, non-beauty items pass, and beauty items are
		// skipped only when they have a listed sub-type. Example: in game with the hide setting
		// on, a wing item is skipped.
		if (this.EnableDecoration)
		{
			return false;
		}
		if (item == null)
		{
			return true;
		}
		if (!item.isBeauty)
		{
			return false;
		}
		foreach (uint subType in this.FilterDecorationTypeList)
		{
			if (item.isSubType(subType))
			{
				return true;
			}
		}
		return false;
	}

	private List<ItemData> PutonDecoration(ItemData item)
	{
		if (item == null)
		{
			this.OnPutonFailed("PutonDecoration: item is Null!");
			return null;
		}
		// A filtered item returns null without being recorded, so IsOn stays false for it.
		if (this.DecorationFilter(item))
		{
			return null;
		}
		// Same two-phase pattern as PutonAvatar: intersecting requested decorations are dropped
		// and the new one recorded, even while its asset is still loading.
		List<ItemData> list = new List<ItemData>();
		foreach (KeyValuePair<uint, ItemData> current in this.decorationDatas)
		{
			if (item.IsIntersect(current.Value))
			{
				list.Add(current.Value);
			}
		}
		foreach (ItemData current2 in list)
		{
			this.TakeoffDecorationData(current2);
		}
		if (!this.decorationDatas.ContainsKey(item.Id))
		{
			this.decorationDatas.Add(item.Id, item);
		}
		// Face-expression items are textures: they are loaded through TextureLoader and replace
		// the face texture instead of building an object.
		if (item.isFaceExp)
		{
			string itemFileName = AvatarTool.GetItemFileName(item);
			Texture assetFromCache = TextureLoader.instance.GetAssetFromCache(itemFileName);
			if (assetFromCache == null)
			{
				TextureLoader.instance.AddPendingLoad(itemFileName);
				if (!this.PendingWears.ContainsKey(itemFileName))
				{
					this.PendingWears.Add(itemFileName, item);
				}
				return list;
			}
			list.Clear();
			foreach (KeyValuePair<uint, ItemData> current3 in this.decorationObjectDatas)
			{
				if (item.IsIntersect(current3.Value))
				{
					list.Add(current3.Value);
				}
			}
			foreach (ItemData current4 in list)
			{
				this.TakeoffDecorationObject(current4);
			}
			if (item.isFaceExp)
			{
				this.ChangeFaceTexture(assetFromCache);
				this.decorationObjectDatas.Add(item.Id, item);
			}
		}
		else
		{
			string itemFileName2 = AvatarTool.GetItemFileName(item);
			GameObject assetFromCaches = AvatarLoader.instance.GetAssetFromCaches(itemFileName2);
			if (assetFromCaches == null)
			{
				AvatarLoader.instance.AddPendingLoad(itemFileName2);
				if (!this.PendingWears.ContainsKey(itemFileName2))
				{
					this.PendingWears.Add(itemFileName2, item);
				}
				return list;
			}
			GameObject gameObject = UnityEngine.Object.Instantiate(assetFromCaches) as GameObject;
			if (gameObject == null)
			{
				this.OnPutonFailed("PutonDecoration: " + itemFileName2 + " isn't GameObject!");
				return null;
			}
			list.Clear();
			foreach (KeyValuePair<uint, ItemData> current5 in this.decorationObjectDatas)
			{
				if (item.IsIntersect(current5.Value))
				{
					list.Add(current5.Value);
				}
			}
			foreach (ItemData current6 in list)
			{
				this.TakeoffDecorationObject(current6);
			}
			GameObject gameObject2 = null;
			// Ground and shoulder items sit under EntityRoot; the halo and shoulder fields let
			// LateUpdate move them each frame, and shoulder rotation is reset to identity.
			if (item.isGround | item.isLShoulder | item.isRShoulder)
			{
				Utility.Attach(this.EntityRoot, gameObject);
				gameObject.transform.localPosition = assetFromCaches.transform.localPosition;
				gameObject.transform.localRotation = assetFromCaches.transform.localRotation;
				gameObject.transform.localScale = assetFromCaches.transform.localScale;
				if (item.isGround)
				{
					this.halo = gameObject;
				}
				else if (item.isLShoulder)
				{
					this.shoulderL = gameObject;
					this.shoulderL.transform.localRotation = Quaternion.identity;
				}
				else if (item.isRShoulder)
				{
					this.shoulderR = gameObject;
					this.shoulderR.transform.localRotation = Quaternion.identity;
				}
				gameObject2 = gameObject;
			}
			else if (item.isWing)
			{
				string boneName = AvatarTool.GetBoneName(item.getSubType());
				Transform transform = AvatarTool.FindChildByName(this.BonesRoot.transform, boneName);
				if (transform == null)
				{
					this.OnPutonFailed("PutonDecoration: " + boneName + "can't be found!");
				}
				else
				{
					Utility.Attach(transform.gameObject, gameObject);
				}
				if (this.mGender == GenderPolicy.FEMALE)
				{
					gameObject.transform.localPosition = new Vector3(0.05f, 0f, 0f);
				}
				else
				{
					gameObject.transform.localPosition = Vector3.zero;
				}
				gameObject.transform.localRotation = Quaternion.identity;
				gameObject.transform.localScale = Vector3.one;
				CSTransform.Reset(AvatarTool.FindChildByName(gameObject.transform, "BoneRoot"));
				gameObject2 = gameObject;
				if (item.isWing)
				{
					this.wing = gameObject;
					// A wing flies when its option string is empty or "0"; any other value gives a
					// wing that does not trigger flying animations.
					this.wingFly = (item.OptionStr == string.Empty || item.OptionStr == "0");
				}
			}
			else if (item.isFace)
			{
				// A face decoration replaces the built-in faces: they are hidden and the object
				// becomes the emotion object on the head bone.
				this.ShowFace(false);
				this.AddEmotion(gameObject);
				gameObject2 = gameObject;
			}
			else
			{
				string text = AvatarTool.DecorationsTypeToName(item.getSubType());
				Transform transform2 = AvatarTool.FindChildByName(gameObject.transform, text);
				if (transform2 != null)
				{
					gameObject2 = this.ProcessBoneChildObject(transform2.gameObject);
					if (gameObject2 == null)
					{
						gameObject2 = this.Attach(item.Id, this.EntityRoot, transform2);
					}
					UnityEngine.Object.DestroyImmediate(gameObject);
					gameObject = null;
				}
				else
				{
					string boneName2 = AvatarTool.GetBoneName(item.getSubType());
					Transform transform3 = AvatarTool.FindChildByName(this.BonesRoot.transform, boneName2);
					if (transform3 == null)
					{
						this.OnPutonFailed("PutonDecoration: " + boneName2 + "can't be found!");
					}
					else
					{
						Utility.Attach(transform3.gameObject, gameObject);
					}
					CSTransform.Reset(gameObject.transform);
					CSTransform.Reset(AvatarTool.FindChildByName(gameObject.transform, "BoneRoot"));
					gameObject2 = gameObject;
				}
			}
			// Only a built object is recorded as a decoration object; otherwise the instance is
			// destroyed, and the item stays requested.
			if (gameObject2 != null)
			{
				CSTransform.SetLayer(gameObject2.transform, base.gameObject.layer, true);
				this.decorationObjectDatas.Add(item.Id, item);
				this.decorationObjects.Add(item.Id, gameObject2);
			}
			else
			{
				UnityEngine.Object.DestroyImmediate(gameObject);
				gameObject = null;
			}
			// Items that have an entry in the SpriteHandy table also get a sprite companion,
			// stored when TryInit reports it.
			SpriteHandyReader.TInfo item2 = Singleton<SpriteHandyReader>.instance.GetItem((int)item.Id);
			if (item2 != null)
			{
				SpriteHandy.TryInit((int)item.Id, this, delegate(SpriteHandy handy)
				{
					this.spriteHand = handy;
				});
			}
		}
		return list;
	}

	private void TakeoffDecorationData(ItemData item)
	{
		if (item == null)
		{
			return;
		}
		this.decorationDatas.Remove(item.Id);
	}

	private void TakeoffDecorationObject(ItemData item)
	{
		if (item == null)
		{
			return;
		}
		// Clears the slot field that matches the item's flags, restores the built-in face or its
		// texture, and destroys the sprite companion when the item has a table entry.
		this.decorationObjectDatas.Remove(item.Id);
		GameObject gameObject;
		this.decorationObjects.TryGetValue(item.Id, out gameObject);
		if (gameObject != null)
		{
			UnityEngine.Object.Destroy(gameObject);
			gameObject = null;
		}
		this.decorationObjects.Remove(item.Id);
		if (item.isGround)
		{
			this.halo = null;
		}
		else if (item.isWing)
		{
			this.wing = null;
		}
		else if (item.isLShoulder)
		{
			this.shoulderL = null;
		}
		else if (item.isRShoulder)
		{
			this.shoulderR = null;
		}
		else if (item.isFace)
		{
			this.ShowFace(true);
			// The emotion object is the decoration object destroyed just above, so only the
			// reference is cleared here.
			this.emotionObj = null;
		}
		else if (item.isFaceExp)
		{
			this.ChangeFaceTexture(this.faceTexture);
		}
		SpriteHandyReader.TInfo item2 = Singleton<SpriteHandyReader>.instance.GetItem((int)item.Id);
		if (item2 != null && this.spriteHand != null)
		{
			UnityEngine.Object.Destroy(this.spriteHand.gameObject);
			this.spriteHand = null;
		}
	}

	private void TakeoffDecoration(ItemData item)
	{
		this.TakeoffDecorationData(item);
		this.TakeoffDecorationObject(item);
	}

	private GameObject Attach(uint nItemID, GameObject root, Transform part)
	{
		// Recursive copy of the part hierarchy: skinned nodes become new renderers bound to the
		// body's bones, any other node becomes an empty object with the same name. A Config's type
		// is carried over. If a skinned node fails, that node and its subtree are dropped.
		if (part == null || part.gameObject == null)
		{
			return null;
		}
		GameObject gameObject = null;
		SkinnedMeshRenderer component = part.gameObject.GetComponent<SkinnedMeshRenderer>();
		if (component != null)
		{
			gameObject = this.ProcessBonedObject(nItemID, component);
		}
		else
		{
			gameObject = new GameObject();
			gameObject.name = part.name;
		}
		if (gameObject == null)
		{
			return null;
		}
		Config component2 = part.gameObject.GetComponent<Config>();
		if (component2 != null)
		{
			Config config = gameObject.AddComponent<Config>();
			config.type = component2.type;
		}
		Utility.Attach(root, gameObject);
		// The copy takes the source node's local transform after being parented, so it sits where
		// the part sat in the asset.
		gameObject.transform.localPosition = part.localPosition;
		gameObject.transform.localRotation = part.localRotation;
		gameObject.transform.localScale = part.localScale;
		// Walks the direct children, each recursing in turn.
		IEnumerator enumerator = part.GetEnumerator();
		try
		{
			while (enumerator.MoveNext())
			{
				Transform part2 = (Transform)enumerator.Current;
				this.Attach(nItemID, gameObject, part2);
			}
		}
		finally
		{
			IDisposable disposable;
			if ((disposable = (enumerator as IDisposable)) != null)
			{
				disposable.Dispose();
			}
		}
		return gameObject;
	}

	private GameObject ProcessBoneChildObject(GameObject go)
	{
		if (go == null)
		{
			return null;
		}
		Transform transform = go.transform;
		Transform parent = transform.parent;
		// Applies only when the parent's name is a bone name: the object moves under the body's
		// bone of that name, keeping its local transform. It is returned even when that bone is
		// missing (a failure is reported and it keeps its old parent); null tells the caller to
		// fall back to Attach.
		if (parent != null && AvatarTool.IsBone(parent.name))
		{
			this.tempPos = transform.localPosition;
			this.tempRot = transform.localRotation;
			this.tempScale = transform.localScale;
			Transform transform2 = AvatarTool.FindChildByName(this.BonesRoot.transform, parent.name);
			if (transform2 != null)
			{
				Utility.Attach(transform2.gameObject, go);
			}
			else
			{
				this.OnPutonFailed("ProcessBoneChildObject: " + parent.name + "can't be found!");
			}
			transform.localPosition = this.tempPos;
			transform.localRotation = this.tempRot;
			transform.localScale = this.tempScale;
			return go;
		}
		return null;
	}

	private GameObject ProcessBonedObject(uint nItemID, SkinnedMeshRenderer smr)
	{
		// A missing renderer or bone array is reported and yields null.
		if (smr == null || smr.gameObject == null || smr.bones == null)
		{
			this.OnPutonFailed("ProcessBonedObject: SkinnedMeshRenderer ERROR!");
			return null;
		}
		GameObject gameObject = new GameObject(smr.gameObject.name);
		SkinnedMeshRenderer skinnedMeshRenderer = gameObject.AddComponent<SkinnedMeshRenderer>();
		Transform[] array = new Transform[smr.bones.Length];
		// Dynamic bones are moved into the body first, so the remapping loop below finds them
		// through FindTransform under EntityRoot.
		for (int i = 0; i < smr.bones.Length; i++)
		{
			if (this.IsDynmicBone(smr.bones[i]))
			{
				this.AddAdditiveDynamicBone(nItemID, smr.bones[i]);
				DynamicBone dynamicBoneComponent = this.GetDynamicBoneComponent(smr.bones[i]);
				if (dynamicBoneComponent != null)
				{
					this.AddDynamicBoneComponent(nItemID, dynamicBoneComponent);
				}
			}
		}
		if (smr.rootBone == null)
		{
			skinnedMeshRenderer.rootBone = null;
		}
		else
		{
			skinnedMeshRenderer.rootBone = this.FindTransform(this.BonesRoot, smr.rootBone.name);
		}
		// Bones are remapped to body transforms by name; a name with no match leaves a null slot.
		for (int j = 0; j < smr.bones.Length; j++)
		{
			array[j] = this.FindTransform(this.BonesRoot, smr.bones[j].name);
		}
		skinnedMeshRenderer.bones = array;
		// The mesh is shared with the asset; the materials come from the source renderer's
		// material instances. updateWhenOffscreen keeps bounds correct as the skeleton animates.
		skinnedMeshRenderer.sharedMesh = smr.sharedMesh;
		skinnedMeshRenderer.materials = smr.materials;
		skinnedMeshRenderer.useLightProbes = true;
		skinnedMeshRenderer.updateWhenOffscreen = true;
		return gameObject;
	}

	private Transform FindTransform(GameObject root, string name)
	{
		// Search order: the root itself by name, then GetBone, then a search under EntityRoot;
		// null when none match.
		if (root != null && name == root.name)
		{
			return root.transform;
		}
		Transform bone = this.GetBone(name);
		if (bone != null)
		{
			return bone;
		}
		if (this.EntityRoot == null)
		{
			return null;
		}
		Transform transform = AvatarTool.FindChildByName(this.EntityRoot.transform, name);
		if (transform != null)
		{
			return transform;
		}
		return null;
	}

	public bool SpecialIdleIsPlaying
	{
		get
		{
			return this.bPlayingSpecialIdle;
		}
		set
		{
			this.bPlayingSpecialIdle = value;
		}
	}

	private bool haveSpecialIdle = true;

	public bool HaveSpecialIdle
	{
		get
		{
			return this.haveSpecialIdle;
		}
		set
		{
			this.haveSpecialIdle = value;
			// Turning special idles off plays the plain idle at once, ending any special idle in
			// progress.
			if (!this.haveSpecialIdle)
			{
				this.PlayIdleAnimation();
			}
		}
	}

	public void AddAnimationComponent()
	{
		// Does nothing without EntityRoot; the controller is given the gender before Init.
		if (this.EntityRoot == null)
		{
			return;
		}
		this.actorAnimation = this.EntityRoot.AddComponent<ActorAnimationController>();
		if (this.actorAnimation != null)
		{
			this.actorAnimation.mGender = this.mGender;
			this.actorAnimation.Init();
		}
	}

	public void AddFaceAnimationComponent()
	{
		// Does nothing without the high-detail face; the wink loop starts as soon as the face
		// controller exists.
		if (this.faceObj == null)
		{
			return;
		}
		this.faceAnimation = this.faceObj.AddComponent<FaceAnimationController>();
		if (this.faceAnimation != null)
		{
			this.faceAnimation.mGender = this.mGender;
			this.faceAnimation.Init();
		}
		this.OpenWinkTask();
	}

	public void PlayDance(int id, float offset = 0f, float fadeInTime = 0.1f, float fadeOutTime = 0.1f, float stayTime = 0f)
	{
		// A stayTime of zero or less plays a non-manual clip with fixed fade settings; a positive
		// one plays manually with the given fade-out and stay time. Both use layer 1 and tell the
		// sprite companion.
		if (stayTime <= 0f)
		{
			this.PlayAnimation(id, 1, true, offset, PlayMode.StopSameLayer, fadeInTime, false, 0.1f, 0.2f);
		}
		else
		{
			this.PlayAnimation(id, 1, true, offset, PlayMode.StopSameLayer, fadeInTime, true, fadeOutTime, stayTime);
		}
		if (this.spriteHand != null)
		{
			this.spriteHand.HostDacne(id);
		}
	}

	public void PlayAnimation(int id, int layer, [Optional, DefaultParameterValue(true)] bool bCrossFade, [Optional, DefaultParameterValue(0f)] float offset, [Optional, DefaultParameterValue(PlayMode.StopSameLayer)] PlayMode playMode, float fadeInTime = 0.25f, bool manual = false, float fadeOutTime = 0.1f, float stayTime = 0.2f)
	{
		if (this.actorAnimation != null)
		{
			// Every id goes through FilterAnimID, so flying and motion items swap idle and walk
			// clips for every caller.
			this.actorAnimation.PlayAnimation(this.FilterAnimID(id), layer, bCrossFade, offset, playMode, fadeInTime, manual, fadeOutTime, stayTime);
		}
	}

	public void StopAnimation(int id)
	{
		if (this.actorAnimation != null)
		{
			this.actorAnimation.StopAnimation(id);
		}
	}

	public void SetAnimationSpeed(int id, float speed)
	{
		if (this.actorAnimation != null)
		{
			this.actorAnimation.SetSpecialSpeed(id, speed);
		}
	}

	public void PlayFaceAnimation(int id, float fadeInTime = 0.1f, float fadeOutTime = 0.1f, float stayTime = 0f)
	{
		// Same split as PlayDance: a positive stayTime switches to manual playback with the given
		// fade-out.
		if (stayTime <= 0f)
		{
			this.PlayFaceAnimation(id, 1, true, PlayMode.StopSameLayer, fadeInTime, false, 0.1f, 0.2f);
		}
		else
		{
			this.PlayFaceAnimation(id, 1, true, PlayMode.StopSameLayer, fadeInTime, true, fadeOutTime, stayTime);
		}
	}

	public void PlayFaceAnimation(int id, int layer, [Optional, DefaultParameterValue(true)] bool bCrossFade, [Optional, DefaultParameterValue(PlayMode.StopSameLayer)] PlayMode playMode, float fadeInTime = 0.1f, bool manual = false, float fadeOutTime = 0.1f, float stayTime = 0.2f)
	{
		if (this.faceAnimation != null)
		{
			// Face clips always start at offset 0 and bypass FilterAnimID.
			this.faceAnimation.PlayAnimation(id, layer, bCrossFade, 0f, playMode, fadeInTime, manual, fadeOutTime, stayTime);
		}
	}

	public void StopFaceAnimation(int id)
	{
		if (this.faceAnimation != null)
		{
			this.faceAnimation.StopAnimation(id);
		}
	}

	/// <summary>
	/// Current state is read by IsIdle, IsWalking and IsFixed; Update ticks it with the frame's
	/// delta time.
	/// </summary>
	private StateMachine animationMachine = new StateMachine();

	private State idleState = new State();

	private State moveState = new State();

	private State fixedState = new State();

	/// <summary>
	/// Clip played by fixedState.onEnter; Fixed stores it before entering the state.
	/// </summary>
	private int fixedAnimID = -1;

	private State danceState = new State();

	private State actionCardState = new State();

	private State stopState = new State();

	private void InitAnimationMachine()
	{
		// fTime is shared by idle onEnter and onUpdate: a countdown to the next special idle, or
		// to the return to plain idle.
		float fTime = 0f;
		this.idleState.onEnter = delegate
		{
			this.PlayIdleAnimation();
			fTime = UnityEngine.Random.Range(7f, 10f);
			this.SetShape(AvatarShapeType.Normal);
		};
		this.idleState.onLeave = delegate
		{
		};
		// The countdown runs only while special idles are allowed, the actor is not flying and no
		// motion item is worn. Example: entering idle sets 8.3 s; after it a special idle starts
		// and fTime becomes its clip length, say 2.5 s; after that plain idle resumes with a new
		// 7–10 s wait.
		this.idleState.onUpdate = delegate(float deltaTime)
		{
			if (this.haveSpecialIdle && !this.IsFlying && !this.HasAvatarMotion)
			{
				fTime -= deltaTime;
				if (this.bPlayingSpecialIdle)
				{
					if (fTime <= 0f)
					{
						this.PlayIdleAnimation();
						fTime = UnityEngine.Random.Range(7f, 10f);
					}
				}
				else if (fTime <= 0f)
				{
					fTime = this.PlaySpecialIdleAnimation(PlayMode.StopSameLayer);
				}
			}
		};
		this.moveState.onEnter = delegate
		{
			// Walking plays clip id 10 on layer 0 with StopAll, after FilterAnimID.
			this.PlayAnimation(10, 0, true, 0f, PlayMode.StopAll, 0.25f, false, 0.1f, 0.2f);
			if (this.spriteHand != null)
			{
				this.spriteHand.PlayRun();
			}
			this.SetShape(AvatarShapeType.Normal);
		};
		this.moveState.onLeave = delegate
		{
			if (this.spriteHand != null)
			{
				this.spriteHand.PlayIdle();
			}
		};
		this.moveState.onUpdate = delegate(float deltaTime)
		{
		};
		this.fixedState.onEnter = delegate
		{
			this.PlayAnimation(this.fixedAnimID, 0, true, 0f, PlayMode.StopAll, 0.25f, false, 0.1f, 0.2f);
			this.SetShape(AvatarShapeType.Normal);
		};
		this.fixedState.onLeave = delegate
		{
		};
		this.fixedState.onUpdate = delegate(float deltaTime)
		{
		};
		this.danceState.onEnter = delegate
		{
			// The dance state plays clip id 37 and switches to the Special shape; the sprite
			// companion's dance ends when the state is left.
			this.PlayAnimation(37, 0, true, 0f, PlayMode.StopAll, 0.25f, false, 0.1f, 0.2f);
			if (this.spriteHand != null)
			{
				this.spriteHand.HostBeginDance();
			}
			this.SetShape(AvatarShapeType.Special);
		};
		this.danceState.onLeave = delegate
		{
			if (this.spriteHand != null)
			{
				this.spriteHand.HostEndDance();
			}
		};
		this.danceState.onUpdate = delegate(float deltaTime)
		{
		};
		this.actionCardState.onEnter = delegate
		{
			this.SetShape(AvatarShapeType.Special);
		};
		this.actionCardState.onLeave = delegate
		{
		};
		this.actionCardState.onUpdate = delegate(float deltaTime)
		{
		};
		this.stopState.onEnter = delegate
		{
			this.CloseWinkTask();
		};
		this.stopState.onLeave = delegate
		{
		};
		this.stopState.onUpdate = delegate(float deltaTime)
		{
		};
	}

	protected void OpenWinkTask()
	{
		// Closing first keeps a single wink loop running.
		this.CloseWinkTask();
		this.winkTask = new Task(this.WinkUpdate(), true);
	}

	protected void CloseWinkTask()
	{
		if (this.winkTask != null)
		{
			this.winkTask.Stop();
			this.winkTask = null;
		}
	}

	protected IEnumerator WinkUpdate()
	{
		// Endless loop: every random 2–4 seconds the face idle clip is replayed; only stopping the
		// task ends it.
		while (true)
		{
			float fTime = UnityEngine.Random.Range(2f, 4f);
			yield return new WaitForSeconds(fTime);
			this.PlayFaceIdleAnimation(0f);
		}
	}

	/// <summary>
	/// Face clip used for idle and winks; SetFaceIdle replaces it.
	/// </summary>
	private int FaceIdleID = 31;

	public void SetFaceIdleAndPlay(int nID, float offset = 0f)
	{
		this.SetFaceIdle(nID);
		this.PlayFaceIdleAnimation(offset);
	}

	public void SetFaceIdle(int nID)
	{
		this.FaceIdleID = nID;
	}

	public void PlayFaceIdleAnimation(float offset = 0f)
	{
		// Stopping before playing restarts the clip from the given offset even when it is already
		// playing.
		if (this.faceAnimation)
		{
			this.faceAnimation.StopAnimation(this.FaceIdleID);
			this.faceAnimation.PlayAnimation(this.FaceIdleID, 0, true, offset, PlayMode.StopSameLayer, 0.1f, false, 0.1f, 0.2f);
		}
	}

	public AnimationClip GetFaceAnimationClipBy(int id)
	{
		if (this.faceAnimation == null)
		{
			return null;
		}
		return this.faceAnimation.GetAnimationClipBy(id);
	}

	protected int FilterAnimID(int nAnimationID)
	{
		int result = nAnimationID;
		// When flying or wearing a motion item, idle ids and walk map to the motion item's ids,
		// otherwise to 5 and 15; a motion item wins over flying. On the ground, the fly ids map
		// back to 0 and 10. Example: a flying actor asked for id 0 gets 5; other ids pass
		// unchanged.
		if (this.IsFlying || this.HasAvatarMotion)
		{
			switch ((AnimationDefine.ID)nAnimationID)
			{
			case AnimationDefine.ID.idle:
			case AnimationDefine.ID.idle1:
			case AnimationDefine.ID.idle2:
			case AnimationDefine.ID.idle3:
			case AnimationDefine.ID.idle4:
				if (this.HasAvatarMotion && this.mAvatarMotion != null)
				{
					result = this.mAvatarMotion.idle;
				}
				else
				{
					result = 5;
				}
				break;
			case AnimationDefine.ID.walk:
				if (this.HasAvatarMotion && this.mAvatarMotion != null)
				{
					result = this.mAvatarMotion.walk;
				}
				else
				{
					result = 15;
				}
				break;
			}
		}
		else
		{
			switch ((AnimationDefine.ID)nAnimationID)
			{
			case AnimationDefine.ID.flyIdle:
				result = 0;
				break;
			case AnimationDefine.ID.flyWalk:
				result = 10;
				break;
			}
		}
		return result;
	}

	public void PlayIdleAnimation()
	{
		// Clip 0 on the body, the face idle at offset 0.267, and the special-idle flag cleared so
		// the idle countdown restarts cleanly.
		this.PlayAnimation(0, 0, true, 0f, PlayMode.StopSameLayer, 0.25f, false, 0.1f, 0.2f);
		this.PlayFaceIdleAnimation(0.267f);
		this.bPlayingSpecialIdle = false;
	}

	public virtual float PlaySpecialIdleAnimation([Optional, DefaultParameterValue(PlayMode.StopSameLayer)] PlayMode playMode)
	{
		// Range(0, 100) gives 0–99: 51–99 (49 values) pick body 2 with face 121, 0–50 (51 values)
		// pick body 1 with face 120. The clip length is returned so the idle countdown returns to
		// plain idle when it ends; a missing clip gives 0, returning on the next frame.
		int num = UnityEngine.Random.Range(0, 100);
		int num2 = 1;
		int id = 120;
		if (num > 50)
		{
			num2 = 2;
			id = 121;
		}
		this.PlayAnimation(num2, 0, true, 0f, PlayMode.StopSameLayer, 0.25f, false, 0.1f, 0.2f);
		this.PlayFaceAnimation(id, 1, true, PlayMode.StopSameLayer, 0.1f, false, 0.1f, 0.2f);
		this.bPlayingSpecialIdle = true;
		AnimationClip actorAnimationClipBy = this.GetActorAnimationClipBy(num2);
		if (actorAnimationClipBy != null)
		{
			return actorAnimationClipBy.length;
		}
		return 0f;
	}

	public void Idle()
	{
		if (this.animationMachine != null)
		{
			// Idle always re-assigns the state and turns bone offsets off.
			this.animationMachine.state = this.idleState;
		}
		this.BoneOffset(false);
	}

	public void Walk(bool bForce = true)
	{
		// Already walking leaves the state alone; bForce has no effect on the outcome.
		if (this.animationMachine != null && this.animationMachine.state != this.moveState)
		{
			this.animationMachine.state = this.moveState;
		}
		this.BoneOffset(false);
	}

	public void Fixed(int nAnimID)
	{
		// When already fixed the state is not re-assigned, so the new id plays only on the next
		// entry into fixedState.
		this.fixedAnimID = nAnimID;
		if (this.animationMachine != null && this.animationMachine.state != this.fixedState)
		{
			this.animationMachine.state = this.fixedState;
		}
		this.BoneOffset(false);
	}

	public void BoneOffset(bool enable)
	{
		// Bone offsets are on only in the dance state and after MissOver; every other transition
		// turns them off.
		if (this.boneOffset != null)
		{
			this.boneOffset.enabled = enable;
		}
	}

	public void DanceIdle()
	{
		if (this.animationMachine != null)
		{
			this.animationMachine.state = this.danceState;
		}
		this.BoneOffset(true);
	}

	public void ActionCard()
	{
		if (this.animationMachine != null)
		{
			this.animationMachine.state = this.actionCardState;
		}
		this.BoneOffset(false);
	}

	public void Stop()
	{
		if (this.animationMachine != null)
		{
			this.animationMachine.state = this.stopState;
		}
	}

	public List<Action> OnActionCardBegin = new List<Action>();

	public List<Action> OnActionCardEnd = new List<Action>();

	public DanceAnimController GetOrAddMissCompnent()
	{
		// Created lazily on the actor's GameObject; a new one gets the body's Animation, the Bip01
		// bone and the danceMiss clip name for the actor's gender. It needs actorAnimation, so
		// AddAnimationComponent must have run.
		if (this.danceAnimController == null)
		{
			this.danceAnimController = base.GetComponent<DanceAnimController>();
			if (this.danceAnimController == null)
			{
				this.danceAnimController = base.gameObject.AddComponent<DanceAnimController>();
				this.danceAnimController.anim = this.actorAnimation.theAnim;
				this.danceAnimController.bipBone = this.GetBone("Bip01");
				if (this.mGender == GenderPolicy.MALE)
				{
					this.danceAnimController.AddAnimId(AnimationDefine.ID.danceMiss, SingletonMonoBehaviour<AnimationManager>.instance.GetMaleActorClipName(16));
				}
				else
				{
					this.danceAnimController.AddAnimId(AnimationDefine.ID.danceMiss, SingletonMonoBehaviour<AnimationManager>.instance.GetActorClipName(16));
				}
			}
		}
		return this.danceAnimController;
	}

	public void Miss()
	{
		// The miss clip plays through DanceAnimController and also on layer 2 with a one-second
		// fade-in, over the dance on layer 1, with face clip 100.
		this.missing = true;
		this.GetOrAddMissCompnent().Play(AnimationDefine.ID.danceMiss);
		this.PlayAnimation(16, 2, true, 0f, PlayMode.StopSameLayer, 1f, false, 0.1f, 0.2f);
		this.PlayFaceAnimation(100, 2, true, PlayMode.StopSameLayer, 0.1f, false, 0.1f, 0.2f);
		this.BoneOffset(false);
	}

	public void MissOver()
	{
		// Stops the miss controller and face clip 100 and turns bone offsets back on.
		this.missing = false;
		this.GetOrAddMissCompnent().Stop();
		this.StopFaceAnimation(100);
		this.BoneOffset(true);
	}

	public void Win()
	{
		// Win and Lose enter the dance state first, then play their result clip on layer 1 over
		// its base clip.
		this.DanceIdle();
		this.PlayAnimation(20, 1, true, 0f, PlayMode.StopSameLayer, 0.25f, false, 0.1f, 0.2f);
		this.PlayFaceAnimation(101, 1, true, PlayMode.StopSameLayer, 0.25f, false, 0.1f, 0.2f);
	}

	public void Lose()
	{
		this.DanceIdle();
		this.PlayAnimation(30, 1, true, 0f, PlayMode.StopSameLayer, 0.25f, false, 0.1f, 0.2f);
		this.PlayFaceAnimation(102, 1, true, PlayMode.StopSameLayer, 0.25f, false, 0.1f, 0.2f);
	}

	public void Dance(int id, float fOffsetLength)
	{
		// Play mode 0 is cast to PlayMode by the overload below.
		this.Dance(id, fOffsetLength, 0);
	}

	public void Dance(int id, float fOffsetLength, int playMode)
	{
		// While a miss is in progress, the caller's play mode is replaced with StopSameLayer.
		if (this.missing)
		{
			this.PlayAnimation(id, 1, true, fOffsetLength, PlayMode.StopSameLayer, 0.25f, false, 0.1f, 0.2f);
		}
		else
		{
			this.PlayAnimation(id, 1, true, fOffsetLength, (PlayMode)playMode, 0.25f, false, 0.1f, 0.2f);
		}
		if (this.spriteHand != null)
		{
			this.spriteHand.HostDacne(id);
		}
	}

	public void SetSpeed(float fSpeed)
	{
		if (this.actorAnimation != null)
		{
			this.actorAnimation.SetSpeed(fSpeed);
		}
	}

	public AnimationClip GetActorAnimationClipBy(int id)
	{
		if (this.actorAnimation == null)
		{
			return null;
		}
		return this.actorAnimation.GetAnimationClipBy(id);
	}

	private void Update()
	{
		// Shadow checks run before the state tick, so a type change applies in the same frame.
		this.UpdateImp();
		if (this.animationMachine != null)
		{
			this.animationMachine.UpdateState(Time.deltaTime);
		}
	}

	protected virtual void LateUpdate()
	{
		// Runs after animation so decorations follow this frame's footstep pose. Ground items get
		// y = 0.05 - Height, which offsets EntityRoot being raised by Height: with Height 0.03 the
		// local y is 0.02, leaving them 0.05 above the actor's origin.
		if (this.footstepBone != null)
		{
			Vector3 localPosition = this.footstepBone.localPosition;
			if (this.halo != null)
			{
				localPosition.y = 0.05f - this.Height;
				this.halo.transform.localPosition = localPosition;
			}
			if (this.shoulderL != null)
			{
				// Shoulders take the per-gender height set in the inspector, changing the shared
				// vector's y.
				if (this.mGender == GenderPolicy.MALE)
				{
					localPosition.y = this.shoulderMaleHeight;
				}
				else
				{
					localPosition.y = this.shoulderFemaleHeight;
				}
				this.shoulderL.transform.localPosition = localPosition;
			}
			if (this.shoulderR != null)
			{
				if (this.mGender == GenderPolicy.MALE)
				{
					localPosition.y = this.shoulderMaleHeight;
				}
				else
				{
					localPosition.y = this.shoulderFemaleHeight;
				}
				this.shoulderR.transform.localPosition = localPosition;
			}
			// y is reset because the shoulder branches overwrote it; ground addons use the same
			// rule as the halo.
			localPosition.y = 0.05f - this.Height;
			int i = 0;
			int count = this.addonGround.Count;
			while (i < count)
			{
				this.addonGround[i].transform.localPosition = localPosition;
				i++;
			}
		}
	}

	public void UpdateGroundEffect(GameObject effect)
	{
		if (this.footstepBone != null)
		{
			// World-space foot position with y fixed at 0.02; a null effect is ignored.
			Vector3 position = this.footstepBone.position;
			if (effect != null)
			{
				position.y = 0.02f;
				CSTransform.SetXYZ(effect.transform, position);
			}
		}
	}

	/// <summary>
	/// Per-frame hook called from Update before the state tick; subclasses that override it must
	/// call this version or shadow-type changes stop applying.
	/// </summary>
	protected virtual void UpdateImp()
	{
		this.ResetShadow();
	}
}
