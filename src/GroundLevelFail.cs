/*
 * Fails the level when this object touches anything tagged Ground, whether by collision or by
 * trigger. It stores fail condition 2 in PlayerPrefs and loads the levelFailed scene.
 */
using UnityEngine;

public class GroundLevelFail : MonoBehaviour
{
	private void OnCollisionEnter(Collision collision)
	{
		foreach (ContactPoint contact in collision.contacts)
		{
			if (collision.gameObject.tag == "Ground")
			{
				Debug.Log("LevelFail");
				PlayerPrefs.SetInt("LevelFailCondition", 2);
				Application.LoadLevel("levelFailed");
			}
		}
	}

	private void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.tag == "Ground")
		{
			PlayerPrefs.SetInt("LevelFailCondition", 2);
			Application.LoadLevel("levelFailed");
		}
	}

	private void Start()
	{
	}

	private void Update()
	{
	}
}
