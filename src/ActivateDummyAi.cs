/*
 * Exposes one Inspector field, ThisTrain, holding a GameObject reference.
 */
using UnityEngine;

public class ActivateDummyAi : MonoBehaviour
{
	public GameObject ThisTrain;

	private void Start()
	{
	}

	private void Update()
	{
	}
}
