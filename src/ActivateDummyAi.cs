using UnityEngine;

/// <summary>
/// Only holds a ThisTrain reference. It has no behaviour of its own.
/// </summary>
public class ActivateDummyAi : MonoBehaviour
{
	public GameObject ThisTrain;

	public ActivateDummyAi()
	{
	}

	private void Start()
	{
	}

	private void Update()
	{
	}
}
