/*
 * Each test opens a match in the constructor, then checks the minimap hooks: the bounds label
 * rounded to two places, P setting a random pivot, F switching fog of war and Z resetting it.
 */
using NJG;
using UnityEngine;
using Xunit;

public class MinimapTests : Start
{
	public MinimapTests ()
	{
		run ("click " + Menu + "ButtonQuickPlay", "click " + Pick + "ButtonPlay", "frames 2");
	}

	[Fact]
	public void boundsLabelShowsTheMapBoundsRoundedToTwoPlaces ()
	{
		Assert.Equal ("Center: X:0, Y:0, Z:0\nExtents: X:52.5, Y:0, Z:34\nSize: X:105, Y:0, Z:68"
			+ "\nMin: X:-52.5, Y:0, Z:-34\nMax: X:52.5, Y:0, Z:34", text ("UIGame/Minimap/Bounds"));
		// 1.234 rounds to 1.23, and min x is 1.234 − 0.5 = 0.734, shown as 0.73.
		NJGMapBase.instance.bounds = new Bounds (new Vector3 (1.234f, 0, 0), new Vector3 (1, 2, 3));
		run ("frames 1");
		Assert.StartsWith ("Center: X:1.23, Y:0, Z:0\nExtents: X:0.5, Y:1, Z:1.5\n", text ("UIGame/Minimap/Bounds"));
		Assert.EndsWith ("\nMin: X:0.73, Y:-1, Z:-1.5\nMax: X:1.73, Y:1, Z:1.5", text ("UIGame/Minimap/Bounds"));
	}

	[Fact]
	public void pKeySetsARandomPivot ()
	{
		run ("key P");
		Assert.EndsWith ("Minimap: pivot " + UIMiniMapBase.inst.pivot + "\n", log.ToString ());
	}

	[Fact]
	public void fKeySwitchesTheFogOfWarAndZResetsIt ()
	{
		run ("key F");
		Assert.True (NJGMapBase.instance.fow.enabled);
		Assert.EndsWith ("Minimap: fog of war on\nMinimap: fog of war Init\n", log.ToString ());
		// The second F turns the fog off, then Z resets it, in that order in the log.
		run ("key F", "key Z");
		Assert.False (NJGMapBase.instance.fow.enabled);
		Assert.EndsWith ("Minimap: fog of war off\nMinimap: fog of war reset\n", log.ToString ());
	}
}
