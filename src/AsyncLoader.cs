/*
 * Starts an additive scene load and keeps the operation for checking isDone.
 */
using UnityEngine;

public class AsyncLoader : MonoBehaviour
{
	public AsyncOperation async;

	public void AsyncLoadLevelAdditive (string name)
	{
		async = Application.LoadLevelAdditiveAsync (name);
	}
}
