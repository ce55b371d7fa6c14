/*
 * Each frame, shows the map's bounds on the UILabel of the same object as five lines (center,
 * extents, size, min, max), each axis rounded to two decimals.
 */
using UnityEngine;
using System;
using NJG;

[ExecuteInEditMode]
public class UILabelDebug : MonoBehaviour {

	private UILabel label;
	private NJGMapBase map;
	
	void Start () {
		label = GetComponent<UILabel>();
		map = NJGMapBase.instance;
	}
	
	void Update () {
	
		// For example, a center x of 3.14159 appears as "Center: X:3.14".
		string str = "Center: X:" + Math.Round( map.bounds.center.x, 2)
					+ ", Y:" + Math.Round( map.bounds.center.y, 2)
					+ ", Z:" + Math.Round( map.bounds.center.z, 2);

		str += "\nExtents: X:" + Math.Round( map.bounds.extents.x, 2)
					+ ", Y:" + Math.Round( map.bounds.extents.y, 2)
					+ ", Z:" + Math.Round( map.bounds.extents.z, 2);

		str += "\nSize: X:" + Math.Round( map.bounds.size.x, 2)
					+ ", Y:" + Math.Round( map.bounds.size.y, 2)
					+ ", Z:" + Math.Round( map.bounds.size.z, 2);

		str += "\nMin: X:" + Math.Round( map.bounds.min.x, 2)
					+ ", Y:" + Math.Round( map.bounds.min.y, 2)
					+ ", Z:" + Math.Round( map.bounds.min.z, 2);

		str += "\nMax: X:" + Math.Round( map.bounds.max.x, 2)
					+ ", Y:" + Math.Round( map.bounds.max.y, 2)
					+ ", Z:" + Math.Round( map.bounds.max.z, 2);

		// The label is assigned only when the text differs, so it is not rewritten every frame
		// while the bounds stay the same.
		if(!label.text.Equals( str ))
		{
			label.text = str;
		}
        
	}
}
