using UnityEngine;
using System;
using NJG;

/// <summary>
/// Runs in the editor as well, so the bounds readout updates without entering play mode.
/// </summary>
[ExecuteInEditMode]
public class UILabelDebug : MonoBehaviour {

	private UILabel label;
	private NJGMapBase m;
	
	void Start () {
		label = GetComponent<UILabel>();
		m = NJGMapBase.instance;
	}
	
	void Update () {
	
		string str = "Center: X:" + Math.Round( m.bounds.center.x, 2)
					+ ", Y:" + Math.Round( m.bounds.center.y, 2)
					+ ", Z:" + Math.Round( m.bounds.center.z, 2);

		str += "\nExtents: X:" + Math.Round( m.bounds.extents.x, 2)
					+ ", Y:" + Math.Round( m.bounds.extents.y, 2)
					+ ", Z:" + Math.Round( m.bounds.extents.z, 2);

		str += "\nSize: X:" + Math.Round( m.bounds.size.x, 2)
					+ ", Y:" + Math.Round( m.bounds.size.y, 2)
					+ ", Z:" + Math.Round( m.bounds.size.z, 2);

		str += "\nMin: X:" + Math.Round( m.bounds.min.x, 2)
					+ ", Y:" + Math.Round( m.bounds.min.y, 2)
					+ ", Z:" + Math.Round( m.bounds.min.z, 2);

		str += "\nMax: X:" + Math.Round( m.bounds.max.x, 2)
					+ ", Y:" + Math.Round( m.bounds.max.y, 2)
					+ ", Z:" + Math.Round( m.bounds.max.z, 2);

		// The text is assigned only when some rounded value changed, not every frame.
		if(!label.text.Equals( str ))
		{
			label.text = str;
		}
        
	}
}
