/*
 * Holds an integer BrakeLimitValue that is set in the Inspector.
 */
using UnityEngine;

public class BrakeScript : MonoBehaviour
{
	public int BrakeLimitValue;

	private void Start()
	{
	}

	private void Update()
	{
	}
}
