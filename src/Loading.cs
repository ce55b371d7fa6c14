using UnityEngine;

public class Loading : MonoBehaviour
{
	private AsyncLoader loader;

	private AsyncOperation async;

	// Use this for initialization
	void Start ()
	{
		TaltetixFacade.Instance.CloseBanner ();
		loader = transform.GetComponent<AsyncLoader> ();
		loader.AsyncLoadLevelAdditive ("Game");
		// Read after AsyncLoadLevelAdditive, which sets it.
		async = loader.async;
	}
	
	// Update is called once per frame
	void Update ()
	{
		// The additive load leaves this loading screen in place, so its whole root is removed once
		// Game is in.
		if (async.isDone) {
			Destroy (transform.root.gameObject);
		}
	}
}
