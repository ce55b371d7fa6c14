// Stand-ins for the NJG minimap, a renderer: the map with its bounds and its fog-of-war switch,
// the fog of war, and the minimap widget with its pivot. They draw nothing and log what they do.
using UnityEngine;

namespace NJG
{
	public class NJGMapBase : MonoBehaviour
	{
		public static NJGMapBase instance;

		public Bounds bounds;

		public FOW fow = new FOW ();

		public class FOW
		{
			bool mEnabled;

			public bool enabled {
				get { return mEnabled; }
				set {
					mEnabled = value;
					Debug.Log ("Minimap: fog of war " + (value ? "on" : "off"));
				}
			}
		}

		void Awake ()
		{
			instance = this;
		}
	}

	public class NJGFOW : MonoBehaviour
	{
		public static NJGFOW instance;

		void Awake ()
		{
			instance = this;
		}

		public void Init ()
		{
			Debug.Log ("Minimap: fog of war Init");
		}

		public void ResetFOW ()
		{
			Debug.Log ("Minimap: fog of war reset");
		}
	}

	public class UIMapBase : MonoBehaviour
	{
		public enum Pivot
		{
			TopLeft, Top, TopRight, Left, Center, Right, BottomLeft, Bottom, BottomRight
		}

		Pivot mPivot;

		public Pivot pivot {
			get { return mPivot; }
			set {
				mPivot = value;
				Debug.Log ("Minimap: pivot " + value);
			}
		}
	}

	public class UIMiniMapBase : UIMapBase
	{
		public static UIMiniMapBase inst;

		void Awake ()
		{
			inst = this;
		}
	}
}
