/*
 * Gives each component an identifier string that is serialized with it and kept distinct from the
 * other loaded instances.
 */
using System;

namespace Pathfinding {
	[UnityEngine.HelpURL("http://arongranberg.com/astar/docs/class_pathfinding_1_1_unity_reference_helper.php")]
	[UnityEngine.ExecuteInEditMode]
	public class UnityReferenceHelper : UnityEngine.MonoBehaviour {
		[UnityEngine.SerializeField]
		[UnityEngine.HideInInspector]
		private string guid;

		/** Returns a unique identifier for the unity reference.
		 * Can be used to basically create hassle free references between units
		 */
		public string GetGUID () {
			return guid;
		}

        public void Awake () {
			Reset();
		}

		/// <summary>
		/// Called from Awake and by Unity when the component is reset. It creates an identifier if
		/// none exists. Otherwise it replaces the identifier when another loaded helper already
		/// holds the same one, such as a copied object.
		/// </summary>
		public void Reset () {
			if (string.IsNullOrEmpty (guid)) {
				guid = Pathfinding.Util.Guid.NewGuid().ToString();
				UnityEngine.Debug.Log("Created new GUID - "+guid);
			} else {
				UnityReferenceHelper[] helpers = UnityEngine.Object.FindObjectsOfType(typeof(UnityReferenceHelper)) as UnityReferenceHelper[];

				for (int i=0;i<helpers.Length;i++) {
					if (helpers[i] != this && guid == helpers[i].guid) {
						guid = Pathfinding.Util.Guid.NewGuid().ToString();
						UnityEngine.Debug.Log("Created new GUID - "+guid);

						break;
					}
				}
			}
		}
	}
}
