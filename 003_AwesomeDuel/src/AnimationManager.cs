/*
 * Keeps animation clips in memory, split into body (actor) and face clips for each gender, camera
 * clips and other clips, and loads them on demand through ResourceManager. Each Load...Clip method
 * first tries an asset the resource manager already holds. If there is none, it starts LoadAsync
 * and records the path in a pending map, and AssetLoadCompleted, subscribed in Awake, later
 * matches the finished path against those maps and stores the clip. Storing always goes through
 * the Add... methods, which drop null clips and ids already stored, then notify the matching
 * listener list. PreInit builds the id-to-name tables from the reader singletons and must run
 * before any id-based load; Load then requests the preload set, and the Clear methods drop
 * everything except preloaded clips.
 */
using System;
using System.Collections.Generic;
using alvatro;
using UnityEngine;

public class AnimationManager : SingletonMonoBehaviour<AnimationManager>, InitDataLoaderInterface
{
	#region Variables

	/// <summary>
	/// Listener lists run through WeakAction.Execute when a clip is stored; actor and face
	/// listeners get the animation id and the gender value, while other and camera listeners get
	/// the short clip name.
	/// </summary>
	public List<Action<int, uint>> ActorAssetLoaded = new List<Action<int, uint>>();
	public List<Action<int, uint>> FaceAssetLoaded = new List<Action<int, uint>>();
	public List<Action<string>> OtherAssetLoaded = new List<Action<string>>();
	public List<Action<string>> CameraAssetLoaded = new List<Action<string>>();

	/// <summary>
	/// Outstanding async actor loads, keyed by full asset path with the animation id as value. A
	/// path stays here from LoadAsync until AssetLoadCompleted or a Clear removes it, and while it
	/// is here a second LoadAsync for the same path is not started.
	/// </summary>
	private Dictionary<string, int> pendingActorLoadList = new Dictionary<string, int>();
	private Dictionary<string, int> pendingMaleActorLoadList = new Dictionary<string, int>();

	private Dictionary<string, int> pendingFaceLoadList = new Dictionary<string, int>();
	private Dictionary<string, int> pendingMaleFaceLoadList = new Dictionary<string, int>();

	/// <summary>
	/// Outstanding other and camera loads, keyed by full path, with the short name as value; that
	/// short name becomes the key of the stored clip.
	/// </summary>
	private Dictionary<string, string> pendingOtherLoadList = new Dictionary<string, string>();
	private Dictionary<string, string> pendingCameraLoadList = new Dictionary<string, string>();

	/// <summary>
	/// Ids flagged preload in the reader data; LoadCommonAnimation requests them, and
	/// ClearActorAnimation and ClearFaceAnimation keep their clips.
	/// </summary>
	private List<int> preloadActorAnimationList = new List<int>();
	private List<int> preloadMaleActorAnimationList = new List<int>();
	/// <summary>
	/// Id-to-name tables filled by PreInit; an id must be in the matching table before its clip can
	/// be loaded or stored.
	/// </summary>
	private Dictionary<int, string> ActorAnimationDataList = new Dictionary<int, string>();
	private Dictionary<int, string> MaleActorAnimationDataList = new Dictionary<int, string>();
	/// <summary>
	/// Dance ids from DanceEditorReader; being in this table switches GetActorClipPath to the dance
	/// path.
	/// </summary>
	private Dictionary<int, string> DanceDataList = new Dictionary<int, string>();

	/// <summary>
	/// Clips stored per id once loaded; the Get...Clip methods read these and return null for an id
	/// not stored yet.
	/// </summary>
	private Dictionary<int, AnimationClip> ActorAnimationList = new Dictionary<int, AnimationClip>();
	private Dictionary<int, AnimationClip> MaleActorAnimationList = new Dictionary<int, AnimationClip>();

	private List<int> preloadFaceAnimationList = new List<int>();
	private List<int> preloadMaleFaceAnimationList = new List<int>();
	private Dictionary<int, string> FaceAnimationDataList = new Dictionary<int, string>();
	private Dictionary<int, string> MaleFaceAnimationDataList = new Dictionary<int, string>();

	private Dictionary<int, AnimationClip> FaceAnimationList = new Dictionary<int, AnimationClip>();
	private Dictionary<int, AnimationClip> MaleFaceAnimationList = new Dictionary<int, AnimationClip>();

	private Dictionary<string, AnimationClip> OtherAnimationList = new Dictionary<string, AnimationClip>();
	private Dictionary<string, AnimationClip> CameraAnimationList = new Dictionary<string, AnimationClip>();

	/// <summary>
	/// Dances queued by AddDance, id to full asset path; clips with these ids get ClampForever when
	/// stored, and RemoveAllDances releases these paths.
	/// </summary>
	private Dictionary<int, string> DanceFileList = new Dictionary<int, string>();

	/// <summary>
	/// Progress counters read through GetCurrent and GetAllCount. _current rises by one for each
	/// pending load that AssetLoadCompleted resolves; _allCount is set by PreInit and set again by
	/// Load.
	/// </summary>
	private int _current = 0;
	private int _allCount = 0;

	#endregion

	#region Common

	/// <summary>
	/// Called back when ResourceManager finishes a download. The maps are checked in a fixed order
	/// and only the first one holding the path is handled: the clip is fetched, stored via the
	/// matching Add method, released from the resource manager, counted and removed from the
	/// pending map. A path in no pending map, such as one dropped by a Clear, is ignored.
	/// </summary>
	public void AssetLoadCompleted(string name)
	{
		if (pendingActorLoadList.ContainsKey(name))
		{
			AnimationClip clip = Singleton<ResourceManager>.instance.GetAsset(name) as AnimationClip;
			AddActorAnimation(pendingActorLoadList[name], global::GenderPolicy.FEMALE, clip);
			Singleton<ResourceManager>.instance.RemoveAsset(name, true);
			_current++;
			pendingActorLoadList.Remove(name);
		}
		else if (pendingMaleActorLoadList.ContainsKey(name))
				 {
					 AnimationClip clip = Singleton<ResourceManager>.instance.GetAsset(name) as AnimationClip;
					 AddActorAnimation(pendingMaleActorLoadList[name], global::GenderPolicy.MALE, clip);
					 Singleton<ResourceManager>.instance.RemoveAsset(name, true);
					 _current++;
					 pendingMaleActorLoadList.Remove(name);
				 }
				 else if (pendingFaceLoadList.ContainsKey(name))
						  {
							  AnimationClip clip = Singleton<ResourceManager>.instance.GetAsset(name) as AnimationClip;
							  AddFaceAnimation(pendingFaceLoadList[name], global::GenderPolicy.FEMALE, clip);
							  Singleton<ResourceManager>.instance.RemoveAsset(name, true);
							  _current++;
							  pendingFaceLoadList.Remove(name);
						  }
						  else if (pendingMaleFaceLoadList.ContainsKey(name))
								   {
									   AnimationClip clip = Singleton<ResourceManager>.instance.GetAsset(name) as AnimationClip;
									   AddFaceAnimation(pendingMaleFaceLoadList[name], global::GenderPolicy.MALE, clip);
									   Singleton<ResourceManager>.instance.RemoveAsset(name, true);
									   _current++;
									   pendingMaleFaceLoadList.Remove(name);
								   }
								   else if (pendingOtherLoadList.ContainsKey(name))
											{
												AnimationClip clip = Singleton<ResourceManager>.instance.GetAsset(name) as AnimationClip;
												AddOtherAnimation(pendingOtherLoadList[name], clip);
												Singleton<ResourceManager>.instance.RemoveAsset(name, true);
												_current++;
												pendingOtherLoadList.Remove(name);
											}
											else if (pendingCameraLoadList.ContainsKey(name))
												 {
													 AnimationClip clip = Singleton<ResourceManager>.instance.GetAsset(name) as AnimationClip;
													 AddCameraAnimation(pendingCameraLoadList[name], clip);
													 Singleton<ResourceManager>.instance.RemoveAsset(name, true);
													 _current++;
													 pendingCameraLoadList.Remove(name);
												 }
	}

	#endregion

	#region CommonAnimation

	protected override void Awake()
	{
		base.Awake();
		// This subscription routes every finished async load back into AssetLoadCompleted; without
		// it pending entries would never be resolved.
		Singleton<ResourceManager>.instance.AssetDownloadComplete += AssetLoadCompleted;
	}

	/// <summary>
	/// Dictionary.Add throws on a duplicate key, so this expects empty tables and a single run; a
	/// repeated id within one reader's data would throw as well.
	/// </summary>
	private void LoadCommonAnimationDataList()
	{
		foreach (var data in Singleton<ActorAnimReader>.instance.datas)
		{
			ActorAnimationDataList.Add(data.Key.id, data.Value.name);

			if (data.Value.preload)
				preloadActorAnimationList.Add(data.Key.id);
		}

		foreach (var data in Singleton<ActorAnimMaleReader>.instance.datas)
		{
			MaleActorAnimationDataList.Add(data.Key.id, data.Value.name);

			if (data.Value.preload)
				preloadMaleActorAnimationList.Add(data.Key.id);
		}

		foreach (var data in Singleton<FaceAnimReader>.instance.datas)
		{
			FaceAnimationDataList.Add(data.Key.id, data.Value.name);

			if (data.Value.preload)
				preloadFaceAnimationList.Add(data.Key.id);
		}

		foreach (var data in Singleton<FaceAnimMaleReader>.instance.datas)
		{
			MaleFaceAnimationDataList.Add(data.Key.id, data.Value.name);

			if (data.Value.preload)
				preloadMaleFaceAnimationList.Add(data.Key.id);
		}

		// Runs after the female actor table is filled, so an actor name already present for an id
		// wins over a dance with the same id.
		LoadDanceDataList();
	}

	/// <summary> 读取舞蹈数据列表 </summary>
	private void LoadDanceDataList()
	{
		// Each dance goes into DanceDataList and, unless the id is already taken, into the female
		// actor table too, so dances load through LoadActorAnimationClip. Duplicates are only
		// logged. The male actor table gets no dance entries.
		foreach (var data in Singleton<DanceEditorReader>.instance.datas)
		{
			if (IsDance(data.Key.id))
				DebugerLog.Log("Dance Data is Exist: id (" + data.Key.id + "), name (" + data.Value.name + ").");
			else
				DanceDataList.Add(data.Key.id, data.Value.name);
			if (ActorAnimationDataList.ContainsKey(data.Key.id))
				DebugerLog.Log("Animation Data is Exist: id (" + data.Key.id + "), name (" + data.Value.name + ").");
			else
				ActorAnimationDataList.Add(data.Key.id, data.Value.name);
		}
	}

	/// <summary> 检查是否是舞蹈 </summary>
	private bool IsDance(int id)
	{
		return DanceDataList.ContainsKey(id);
	}

	/// <summary>
	/// Only starts the requests; clips the resource manager does not already hold arrive later
	/// through AssetLoadCompleted.
	/// </summary>
	private void LoadCommonAnimation()
	{
		foreach (int id in preloadActorAnimationList)
		{
			LoadActorAnimationClip(id, global::GenderPolicy.FEMALE);
		}

		foreach (int id in preloadMaleActorAnimationList)
		{
			LoadActorAnimationClip(id, global::GenderPolicy.MALE);
		}

		foreach (int id in preloadFaceAnimationList)
		{
			LoadFaceAnimationClip(id, global::GenderPolicy.FEMALE);
		}

		foreach (int id in preloadMaleFaceAnimationList)
		{
			LoadFaceAnimationClip(id, global::GenderPolicy.MALE);
		}
	}

	/// <summary>
	/// Drops the pending maps of every kind, all camera and other clips, and every actor and face
	/// clip whose id is not in a preload list.
	/// </summary>
	public void Clear()
	{
		ClearActorAnimation();
		ClearFaceAnimation();
		ClearCameraAnimation();
		ClearOtherAnimation();
	}

	#endregion

	#region FaceAnimation

	/// <summary> 添加ActorFace动画 </summary>
	public void AddFaceAnimation(int id, uint gender, AnimationClip clip)
	{
		// The clip is stored only if its id is in that gender's name table and not stored yet, and
		// only then is FaceAssetLoaded notified; a second clip for the same id is dropped without
		// notice.
		if (clip == null)
			return;
		if (gender == global::GenderPolicy.MALE)
		{
			if (MaleFaceAnimationDataList.ContainsKey(id) && !MaleFaceAnimationList.ContainsKey(id))
			{
				MaleFaceAnimationList.Add(id, clip);
				WeakAction.Execute(FaceAssetLoaded, id, GenderPolicy.MALE);
			}
		}
		else
		{
			if (FaceAnimationDataList.ContainsKey(id) && !FaceAnimationList.ContainsKey(id))
			{
				FaceAnimationList.Add(id, clip);
				WeakAction.Execute(FaceAssetLoaded, id, GenderPolicy.FEMALE);
			}
		}
	}

	/// <summary>
	/// For an id in that gender's name table, the path is FaceAnimationPath plus the name. If the
	/// path is not pending and the resource manager already holds it, the clip is stored at once
	/// and the asset released. If the asset is missing, LoadAsync starts and the path is marked
	/// pending. An asset that is present but not an AnimationClip is neither stored nor released.
	/// </summary>
	public void LoadFaceAnimationClip(int id, uint gender)
	{
		if (gender == global::GenderPolicy.MALE)
		{
			if (MaleFaceAnimationDataList.ContainsKey(id))
			{
				string name = MaleFaceAnimationDataList[id];
				name = PathSetting.FaceAnimationPath + name;
				if (pendingMaleFaceLoadList.ContainsKey(name) == false)
				{
					var asset = Singleton<ResourceManager>.instance.GetAsset(name);
					if (asset != null)
					{
						AnimationClip clip = asset as AnimationClip;
						if (clip != null)
						{
							AddFaceAnimation(id, global::GenderPolicy.MALE, clip);
							Singleton<ResourceManager>.instance.RemoveAsset(name, true);
						}
					}
					else
					{
						// The pending entry lets AssetLoadCompleted map the finished path back to
						// this id and gender.
						Singleton<ResourceManager>.instance.LoadAsync(name, true);
						pendingMaleFaceLoadList.Add(name, id);
					}
				}
			}
		}
		else
		{
			if (FaceAnimationDataList.ContainsKey(id))
			{
				string name = FaceAnimationDataList[id];
				name = PathSetting.FaceAnimationPath + name;
				if (pendingFaceLoadList.ContainsKey(name) == false)
				{
					var asset = Singleton<ResourceManager>.instance.GetAsset(name);
					if (asset != null)
					{
						AnimationClip clip = asset as AnimationClip;
						if (clip != null)
						{
							AddFaceAnimation(id, global::GenderPolicy.FEMALE, clip);
							Singleton<ResourceManager>.instance.RemoveAsset(name, true);
						}
					}
					else
					{
						Singleton<ResourceManager>.instance.LoadAsync(name, true);
						pendingFaceLoadList.Add(name, id);
					}
				}
			}
		}
	}

	/// <summary> 删除ActorFace动画 </summary>
	public void RemoveFaceAnimation(int id, uint gender)
	{
		if (gender == global::GenderPolicy.MALE)
			MaleFaceAnimationList.Remove(id);
		else
			FaceAnimationList.Remove(id);
	}

	/// <summary> 取男动画名称 </summary>
	public string GetMaleFaceAnimation(int id)
	{
		if (MaleFaceAnimationDataList.ContainsKey(id))
			return MaleFaceAnimationDataList[id];
		return null;
	}

	/// <summary> 取女动画名称 </summary>
	public string GetFaceAnimation(int id)
	{
		if (FaceAnimationDataList.ContainsKey(id))
			return FaceAnimationDataList[id];
		return null;
	}

	/// <summary> 取男动画 </summary>
	public AnimationClip GetMaleFaceAnimationClip(int id)
	{
		if (MaleFaceAnimationList.ContainsKey(id))
			return MaleFaceAnimationList[id];
		return null;
	}

	/// <summary> 取女动画 </summary>
	public AnimationClip GetFaceAnimationClip(int id)
	{
		if (FaceAnimationList.ContainsKey(id))
			return FaceAnimationList[id];
		return null;
	}

	/// <summary>
	/// Ids are collected first and removed afterwards, because removing from a Dictionary while
	/// enumerating it throws. Once the pending maps are cleared, later completions for those paths
	/// are ignored.
	/// </summary>
	public void ClearFaceAnimation()
	{
		List<int> removeList = new List<int>();

		pendingFaceLoadList.Clear();

		foreach (KeyValuePair<int, AnimationClip> item in FaceAnimationList)
		{
			if (!preloadFaceAnimationList.Contains(item.Key))
				removeList.Add(item.Key);
		}

		foreach (int id in removeList)
		{
			RemoveFaceAnimation(id, global::GenderPolicy.FEMALE);
		}

		removeList.Clear();

		pendingMaleFaceLoadList.Clear();

		foreach (KeyValuePair<int, AnimationClip> item in MaleFaceAnimationList)
		{
			if (!preloadMaleFaceAnimationList.Contains(item.Key))
				removeList.Add(item.Key);
		}

		foreach (int id in removeList)
		{
			RemoveFaceAnimation(id, global::GenderPolicy.MALE);
		}
	}

	#endregion

	#region ActorAnimation

	/// <summary> 添加Actor动画 </summary>
	public void AddActorAnimation(int nAnimationID, uint gender, AnimationClip clip)
	{
		// Clips for dances queued by AddDance are set to ClampForever before being stored, so
		// playback holds the last frame.
		if (clip == null)
			return;

		if (DanceFileList.ContainsKey(nAnimationID))
			clip.wrapMode = WrapMode.ClampForever;

		if (gender == global::GenderPolicy.MALE && MaleActorAnimationDataList.ContainsKey(nAnimationID))
		{
			if (!MaleActorAnimationList.ContainsKey(nAnimationID))
			{
				MaleActorAnimationList.Add(nAnimationID, clip);
				WeakAction.Execute(ActorAssetLoaded, nAnimationID, GenderPolicy.MALE);
			}
		}
		else
		{
			if (ActorAnimationDataList.ContainsKey(nAnimationID) && !ActorAnimationList.ContainsKey(nAnimationID))
			{
				ActorAnimationList.Add(nAnimationID, clip);
				WeakAction.Execute(ActorAssetLoaded, nAnimationID, GenderPolicy.FEMALE);
			}
		}
	}

	/// <summary>
	/// Follows the same flow as LoadFaceAnimationClip, but takes its path from GetActorClipPath. A
	/// found asset is always passed on and released, even if it is not an AnimationClip; in that
	/// case AddActorAnimation receives null and drops it.
	/// </summary>
	public void LoadActorAnimationClip(int id, uint gender)
	{
		if (gender == global::GenderPolicy.MALE)
		{
			if (MaleActorAnimationDataList.ContainsKey(id))
			{
				string name = GetActorClipPath(id, MaleActorAnimationDataList[id]);
				if (pendingMaleActorLoadList.ContainsKey(name) == false)
				{
					var asset = Singleton<ResourceManager>.instance.GetAsset(name);
					if (asset != null)
					{
						AddActorAnimation(id, global::GenderPolicy.MALE, asset as AnimationClip);
						Singleton<ResourceManager>.instance.RemoveAsset(name, true);
					}
					else
					{
						Singleton<ResourceManager>.instance.LoadAsync(name, true);
						pendingMaleActorLoadList.Add(name, id);
					}
				}
			}
		}
		else
		{
			if (ActorAnimationDataList.ContainsKey(id))
			{
				string name = GetActorClipPath(id, ActorAnimationDataList[id]);
				if (pendingActorLoadList.ContainsKey(name) == false)
				{
					var asset = Singleton<ResourceManager>.instance.GetAsset(name);
					if (asset != null)
					{
						AddActorAnimation(id, global::GenderPolicy.FEMALE, asset as AnimationClip);
						Singleton<ResourceManager>.instance.RemoveAsset(name, true);
					}
					else
					{
						Singleton<ResourceManager>.instance.LoadAsync(name, true);
						pendingActorLoadList.Add(name, id);
					}
				}
			}
		}
	}

	/// <summary> 删除Actor动画 </summary>
	public void RemoveActorAnimation(int id, uint gender)
	{
		if (gender == global::GenderPolicy.MALE)
			MaleActorAnimationList.Remove(id);
		else
			ActorAnimationList.Remove(id);
	}

	/// <summary> 取男动画名称 </summary>
	public string GetMaleActorClipName(int id)
	{
		if (MaleActorAnimationDataList.ContainsKey(id))
			return MaleActorAnimationDataList[id];
		return null;
	}

	/// <summary> 取女动画名称 </summary>
	public string GetActorClipName(int id)
	{
		if (ActorAnimationDataList.ContainsKey(id))
			return ActorAnimationDataList[id];
		return null;
	}

	/// <summary> 取动画路径 </summary>
	public string GetActorClipPath(int id, string name)
	{
		// Example: id 5 with name "run" gives AnimationPath + "run", or DancePath + "run" if 5 is
		// a dance id. A null name, which GetActorClipName returns for an unknown id, gives null.
		if (name == null)
			return null;
		if (IsDance(id))
			return PathSetting.DancePath + name;
		return PathSetting.AnimationPath + name;
	}

	/// <summary> 取男动画 </summary>
	public AnimationClip GetMaleActorAnimationClip(int id)
	{
		if (MaleActorAnimationList.ContainsKey(id))
			return MaleActorAnimationList[id];
		return null;
	}

	/// <summary> 取女动画 </summary>
	public AnimationClip GetActorAnimationClip(int id)
	{
		if (ActorAnimationList.ContainsKey(id))
			return ActorAnimationList[id];
		return null;
	}

	public void ClearActorAnimation()
	{
		List<int> removeList = new List<int>();

		pendingActorLoadList.Clear();

		foreach (KeyValuePair<int, AnimationClip> item in ActorAnimationList)
		{
			if (!preloadActorAnimationList.Contains(item.Key))
				removeList.Add(item.Key);
		}

		foreach (int id in removeList)
		{
			RemoveActorAnimation(id, global::GenderPolicy.FEMALE);
		}

		removeList.Clear();

		pendingMaleActorLoadList.Clear();

		foreach (KeyValuePair<int, AnimationClip> item in MaleActorAnimationList)
		{
			if (!preloadMaleActorAnimationList.Contains(item.Key))
				removeList.Add(item.Key);
		}

		foreach (int id in removeList)
		{
			RemoveActorAnimation(id, global::GenderPolicy.MALE);
		}
	}

	#endregion

	#region CameraAnimation

	/// <summary> 加载Camera动画 </summary>
	public void LoadCameraAnimationClip(string name)
	{
		// Clips are keyed by the short name; the path prefix is used only for the resource manager
		// calls and the pending map.
		if (CameraAnimationList.ContainsKey(name))
			return;
		string path = PathSetting.CameraAnimationPath + name;
		if (pendingCameraLoadList.ContainsKey(path) == false)
		{
			var asset = Singleton<ResourceManager>.instance.GetAsset(path);
			if (asset != null)
			{
				AddCameraAnimation(name, asset as AnimationClip);
				Singleton<ResourceManager>.instance.RemoveAsset(path, true);
			}
			else
			{
				Singleton<ResourceManager>.instance.LoadAsync(path, true);
				pendingCameraLoadList.Add(path, name);
			}
		}
	}

	public AnimationClip GetCameraAnimationClip(string name)
	{
		if (CameraAnimationList.ContainsKey(name))
			return CameraAnimationList[name];
		return null;
	}

	public void AddCameraAnimation(string name, AnimationClip clip)
	{
		if (clip == null)
			return;
		if (!CameraAnimationList.ContainsKey(name))
		{
			CameraAnimationList.Add(name, clip);
			WeakAction.Execute(CameraAssetLoaded, name);
		}
	}

	public void RemoveCameraAnimation(string name)
	{
		// CameraManager is told to drop its copy only when a clip was actually stored under this
		// name.
		if (CameraAnimationList.Remove(name))
		{
			SingletonBehaviour<CameraManager>.instance.RemoveAnimationClip(name);
		}
	}

	public void ClearCameraAnimation()
	{
		// Camera clips have no preload set, so every stored camera clip is dropped along with the
		// pending loads.
		pendingCameraLoadList.Clear();
		CameraAnimationList.Clear();
	}

	#endregion

	#region Dance

	/// <summary> 添加舞蹈动画 </summary>
	public void AddDance(int nDanceID)
	{
		if (nDanceID == 37) // 如果是默认舞蹈不添加
			return;
		if (DanceFileList.ContainsKey(nDanceID)) // 如果已添加则不添加
			return;
		// The name comes from the female actor table, so the dance must have been copied there by
		// LoadDanceDataList; an id not found there only logs an error.
		string path = GetActorClipPath(nDanceID, GetActorClipName(nDanceID));
		if (path == null)
			DebugerLog.LogError(nDanceID.ToString() + "Dance ID not Found");
		else
			DanceFileList.Add(nDanceID, path);
	}

	/// <summary> 加载舞蹈动画 </summary>
	public void LoadDances()
	{
		// Only female clips are requested. Ids already stored are skipped here, and ids already
		// pending are skipped inside LoadActorAnimationClip.
		foreach (KeyValuePair<int, string> item in DanceFileList)
		{
			int id = item.Key;
			// 检查女动作是否已加载
			if (ActorAnimationList.ContainsKey(id))
			{
				// 已加载
				continue;
			}

			LoadActorAnimationClip(id, global::GenderPolicy.FEMALE);
		}
	}

	/// <summary> 移除所有舞蹈动画 </summary>
	public void RemoveAllDances()
	{
		// Stored female clips are removed first, then each queued path is released from the
		// resource manager, and the queue is emptied so later clips with these ids no longer get
		// ClampForever.
		foreach (KeyValuePair<int, string> dic in DanceFileList)
		{
			ActorAnimationList.Remove(dic.Key);
		}
		foreach (KeyValuePair<int, string> dic in DanceFileList)
		{
			Singleton<ResourceManager>.instance.RemoveAsset(dic.Value, true);
		}

		DanceFileList.Clear();
	}

	/// <summary> 加载默认舞蹈动画 </summary>
	public void LoadCommonDanceClip()
	{
		// Requests a fixed set of actor and face ids for both genders; the load methods silently
		// skip any id missing from its name table.
		LoadActorAnimationClip(37, global::GenderPolicy.FEMALE);
		LoadActorAnimationClip(37, global::GenderPolicy.MALE);
		LoadActorAnimationClip(16, global::GenderPolicy.FEMALE);
		LoadActorAnimationClip(16, global::GenderPolicy.MALE);
		LoadFaceAnimationClip(100, global::GenderPolicy.FEMALE);
		LoadFaceAnimationClip(100, global::GenderPolicy.MALE);

		LoadActorAnimationClip(20, global::GenderPolicy.FEMALE);
		LoadActorAnimationClip(20, global::GenderPolicy.MALE);
		LoadFaceAnimationClip(101, global::GenderPolicy.FEMALE);
		LoadFaceAnimationClip(101, global::GenderPolicy.MALE);

		LoadActorAnimationClip(30, global::GenderPolicy.FEMALE);
		LoadActorAnimationClip(30, global::GenderPolicy.MALE);
		LoadFaceAnimationClip(102, global::GenderPolicy.FEMALE);
		LoadFaceAnimationClip(102, global::GenderPolicy.MALE);
	}

	#endregion

	#region OtherAnimation

	/// <summary> 加载其它动画 </summary>
	public void LoadOtherAnimationClip(string name)
	{
		// Works like LoadCameraAnimationClip, but under AnimationPath.
		if (OtherAnimationList.ContainsKey(name))
			return;
		string path = PathSetting.AnimationPath + name;
		if (pendingOtherLoadList.ContainsKey(path) == false)
		{
			var asset = Singleton<ResourceManager>.instance.GetAsset(path);
			if (asset != null)
			{
				AddOtherAnimation(name, asset as AnimationClip);
				Singleton<ResourceManager>.instance.RemoveAsset(path, true);
			}
			else
			{
				Singleton<ResourceManager>.instance.LoadAsync(path, true);
				pendingOtherLoadList.Add(path, name);
			}
		}
	}

	public AnimationClip GetOtherAnimationClip(string name)
	{
		if (OtherAnimationList.ContainsKey(name))
			return OtherAnimationList[name];
		return null;
	}

	/// <summary>
	/// Clips are stored under the short name; a later clip with the same name is dropped, and
	/// listeners are notified only for the first.
	/// </summary>
	public void AddOtherAnimation(string name, AnimationClip clip)
	{
		if (clip == null)
			return;
		if (!OtherAnimationList.ContainsKey(name))
		{
			OtherAnimationList.Add(name, clip);
			WeakAction.Execute(OtherAssetLoaded, name);
		}
	}

	public void RemoveOtherAnimation(string name)
	{
		OtherAnimationList.Remove(name);
	}

	public void ClearOtherAnimation()
	{
		pendingOtherLoadList.Clear();
		OtherAnimationList.Clear();
	}

	#endregion

	#region InitData

	/// <summary>
	/// Builds the name tables and preload lists, then sets the total to the number of preload ids.
	/// _current is reset first so progress starts at zero.
	/// </summary>
	public void PreInit()
	{
		_current = 0;
		LoadCommonAnimationDataList();
		_allCount = preloadActorAnimationList.Count + preloadMaleActorAnimationList.Count +
				   preloadFaceAnimationList.Count + preloadMaleFaceAnimationList.Count;
	}

	public void Load()
	{
		// The preload requests are wrapped in a record, so the total becomes the number of entries
		// GetRecords returns for them rather than the preload id count set by PreInit.
		Singleton<ResourceManager>.instance.BeginRecord();
		LoadCommonAnimation();
		Singleton<ResourceManager>.instance.EndRecord();
		List<string> recordList = Singleton<ResourceManager>.instance.GetRecords(false);
		_current = 0;
		_allCount = recordList.Count;
	}

	public int GetCurrent()
	{
		return _current;
	}

	public int GetAllCount()
	{
		return _allCount;
	}

	#endregion
}
