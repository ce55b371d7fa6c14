using UnityEngine;

/// <summary>
/// Base of the menu popups and the in-game panels: each view shows and hides its own object.
/// </summary>
public class BaseUI : MonoBehaviour
{
	public void show ()
	{
		gameObject.SetActive (true);
	}

	public void hide ()
	{
		gameObject.SetActive (false);
	}

	public virtual void test ()
	{

	}
}
