/*
 * Deactivates the assigned Train object when the scene starts; the eight tyre references are not
 * read here.
 */
using UnityEngine;

public class ActivateAiTrain : MonoBehaviour
{
	public GameObject Tyre1;

	public GameObject Tyre2;

	public GameObject Tyre3;

	public GameObject Tyre4;

	public GameObject Tyre5;

	public GameObject Tyre6;

	public GameObject Tyre7;

	public GameObject Tyre8;

	public GameObject Train;

	private void Start()
	{
		Train.SetActive(false);
	}

	private void Update()
	{
	}
}
