/*
 * Layers a fixed per-bone position offset on top of whatever an Animation clip poses each frame.
 * Start fills a static name-to-offset table once for all instances, then captures this object's
 * transform hierarchy and looks up one offset per transform by exact name. LateUpdate runs only
 * while the Animation component is playing. It adds each offset to the bone's local position and
 * remembers the result, so a bone the clip did not rewrite is not shifted a second time.
 */
using UnityEngine;
using System.Collections.Generic;

public class BoneOffset : MonoBehaviour {
	
	/// <summary>
	/// Shared by every instance and filled only by the first Start that finds it null; keys must
	/// match transform names exactly, and values are added to localPosition.
	/// </summary>
	static Dictionary<string, Vector3> _Bone_Offset;
	Transform[] trams;
	Vector3[] offsets;
	/// <summary>
	/// trams, offsets and written are parallel arrays with the same index; written[i] is the
	/// localPosition this script last set on trams[i], or null before its first write.
	/// </summary>
	Vector3?[] written;
	// Use this for initialization
	void Start () {
		if(_Bone_Offset == null) {
			_Bone_Offset = new Dictionary<string, Vector3>();
			_Bone_Offset["Bip01"] = new Vector3(0f, 0.0525f, -0.0061f);
			_Bone_Offset["Bip01 Footsteps"] = new Vector3(0f, 0f, -0.0532f);
			_Bone_Offset["Bip01 Pelvis"] = new Vector3(0f, 0f, 0f);
			_Bone_Offset["Bip01 Spine"] = new Vector3(0.0016f, -0.0252f, 0f);
			_Bone_Offset["Bip01 L Thigh"] = new Vector3(-0.0016f, 0.0252f, -0.0069f);
				_Bone_Offset["Bip01 L Calf"] = new Vector3(0.0095f, 0f, 0f);
					_Bone_Offset["Bip01 L Foot"] = new Vector3(-0.0612f, 0f, 0f);
						_Bone_Offset["Bip01 L Toe0"] = new Vector3(-0.0047f, 0.026f, 0f);
							_Bone_Offset["Bip01 L Toe0Nub"] = new Vector3(0.0004f, 0f, 0f);
			_Bone_Offset["Bip01 R Thigh"] = new Vector3(-0.0016f, 0.0252f, 0.0069f);
				_Bone_Offset["Bip01 R Calf"] = new Vector3(0.0095f, 0f, 0f);
					_Bone_Offset["Bip01 R Foot"] = new Vector3(-0.0612f, 0f, 0f);
						_Bone_Offset["Bip01 R Toe0"] = new Vector3(-0.0047f, 0.026f, 0f);
							_Bone_Offset["Bip01 R Toe0Nub"] = new Vector3(0.0004f, 0f, 0f);
			_Bone_Offset["Bip01 Spine1"] = new Vector3(-0.0138f, 0, 0f);
			_Bone_Offset["Bip01 Spine2"] = new Vector3(-0.0067f, 0f, 0f);
			_Bone_Offset["Bip01 Neck"] = new Vector3(-0.0408f, 0.0249f, 0f);
			_Bone_Offset["Bip01 Head"] = new Vector3(-0.0014f, -0.0071f, 0f);
			_Bone_Offset["Bip01 HeadNub"] = new Vector3(-0.0041f, 0f, 0f);
			_Bone_Offset["Bip01 L Clavicle"] = new Vector3(0.0118f, -0.0049f, 0.0106f);
				_Bone_Offset["Bip01 L UpperArm"] = new Vector3(-0.0185f, 0f, 0f);
					_Bone_Offset["Bip01 L Forearm"] = new Vector3(-0.0018f, 0f, 0f);
						_Bone_Offset["Bip01 L Hand"] = new Vector3(0.0094f, 0f, 0f);
							_Bone_Offset["Bip01 L Finger0"] = new Vector3(-0.0011f, -0.0035f, -0.0038f);
							_Bone_Offset["Bip01 L Finger01"] = new Vector3(-0.011f, 0f, 0f);
							_Bone_Offset["Bip01 L Finger02"] = new Vector3(-0.005f, 0f, 0f);
							_Bone_Offset["Bip01 L Finger0Nub"] = new Vector3(-0.0033f, 0f, 0f);
		
							_Bone_Offset["Bip01 L Finger1"] = new Vector3(-0.0181f, -0.0037f, -0.0001f);
							_Bone_Offset["Bip01 L Finger11"] = new Vector3(-0.005f, 0f, 0f);
							_Bone_Offset["Bip01 L Finger12"] = new Vector3(-0.0026f, 0f, 0f);
							_Bone_Offset["Bip01 L Finger1Nub"] = new Vector3(-0.0031f, 0f, 0f);
		
							_Bone_Offset["Bip01 L Finger2"] = new Vector3(-0.0179f, -0.0046f, 0.0029f);
							_Bone_Offset["Bip01 L Finger21"] = new Vector3(-0.0033f, 0f, 0f);
							_Bone_Offset["Bip01 L Finger22"] = new Vector3(-0.005f, 0f, 0f);
							_Bone_Offset["Bip01 L Finger2Nub"] = new Vector3(-0.0026f, 0f, 0f);
		
							_Bone_Offset["Bip01 L Finger3"] = new Vector3(-0.0165f, -0.0023f, 0.0033f);
							_Bone_Offset["Bip01 L Finger31"] = new Vector3(-0.0035f, 0f, 0f);
							_Bone_Offset["Bip01 L Finger32"] = new Vector3(-0.0041f, 0f, 0f);
							_Bone_Offset["Bip01 L Finger3Nub"] = new Vector3(-0.0005f, 0f, 0f);
			_Bone_Offset["Bip01 R Clavicle"] = new Vector3(0.0118f, -0.0049f, -0.0106f);
				_Bone_Offset["Bip01 R UpperArm"] = new Vector3(-0.0185f, 0f, 0f);
					_Bone_Offset["Bip01 R Forearm"] = new Vector3(-0.0018f, 0f, 0f);
						_Bone_Offset["Bip01 R Hand"] = new Vector3(0.0094f, 0f, 0f);
							_Bone_Offset["Bip01 R Finger0"] = new Vector3(-0.0011f, -0.0035f, 0.0038f);
							_Bone_Offset["Bip01 R Finger01"] = new Vector3(-0.011f, 0f, 0f);
							_Bone_Offset["Bip01 R Finger02"] = new Vector3(-0.005f, 0f, 0f);
							_Bone_Offset["Bip01 R Finger0Nub"] = new Vector3(-0.0033f, 0f, 0f);
		
							_Bone_Offset["Bip01 R Finger1"] = new Vector3(-0.0181f, -0.0037f, 0.0001f);
							_Bone_Offset["Bip01 R Finger11"] = new Vector3(-0.005f, 0f, 0f);
							_Bone_Offset["Bip01 R Finger12"] = new Vector3(-0.0026f, 0f, 0f);
							_Bone_Offset["Bip01 R Finger1Nub"] = new Vector3(-0.0031f, 0f, 0f);
		
							_Bone_Offset["Bip01 R Finger2"] = new Vector3(-0.0179f, -0.0046f, -0.0029f);
							_Bone_Offset["Bip01 R Finger21"] = new Vector3(-0.0033f, 0f, 0f);
							_Bone_Offset["Bip01 R Finger22"] = new Vector3(-0.005f, 0f, 0f);
							_Bone_Offset["Bip01 R Finger2Nub"] = new Vector3(-0.0026f, 0f, 0f);
		
							_Bone_Offset["Bip01 R Finger3"] = new Vector3(-0.0165f, -0.0023f, -0.0033f);
							_Bone_Offset["Bip01 R Finger31"] = new Vector3(-0.0035f, 0f, 0f);
							_Bone_Offset["Bip01 R Finger32"] = new Vector3(-0.0041f, 0f, 0f);
							_Bone_Offset["Bip01 R Finger3Nub"] = new Vector3(-0.0005f, 0f, 0f);

		}
		
		// The list includes this object's own transform, leaves out inactive children and is
		// captured only once, so transforms added later never receive an offset.
		trams = GetComponentsInChildren<Transform>();
		offsets = new Vector3[trams.Length];
		written = new Vector3?[trams.Length];
		for(int i = 0; i < trams.Length; i++) { 
			Transform t = trams[i];
			// A name missing from the table gets a zero offset, so that bone is still tracked in
			// written but its position never changes.
			if(_Bone_Offset.ContainsKey(t.name)) {
				offsets[i] = _Bone_Offset[t.name];
			} else {
				offsets[i] = Vector3.zero;
			}
		}
		
		
	}
	
	// Update is called once per frame
	void LateUpdate () {
		// With no Animation component, or one that is not playing, every bone is left as it is, so
		// offsets are only layered on frames where a clip drives the pose.
		if(GetComponent<Animation>() == null ||  GetComponent<Animation>().isPlaying == false) {
			return;
		}
		for(int i = trams.Length - 1; i >= 0 ; i--) {
			// The null test skips destroyed bones. For example, a calf the clip sets to (0.4,0,0)
			// becomes (0.4095,0,0). If the clip writes 0.4 again the next frame, that differs from
			// written, so the offset is applied once more. If nothing rewrote it, the value equals
			// written and the bone is skipped.
			if(trams[i] != null && !(written[i].HasValue && trams[i].localPosition == written[i].Value)) {
				// The offset is in the parent's space and is added on top of what the clip wrote
				// this frame. A bone the clip does not drive keeps the position set last time.
				trams[i].localPosition += offsets[i];
				written[i] = trams[i].localPosition;
			}
		}
		
	}
}
