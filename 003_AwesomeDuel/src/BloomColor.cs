/*
 * Per-object data only: bloom and normal colors plus an ignore flag.
 */
using UnityEngine;

public class BloomColor : MonoBehaviour {
	public bool ignore = false;

	public Color bloomColor = Color.white;
	public Color normalColor = Color.white;
}
