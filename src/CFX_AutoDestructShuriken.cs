/*
 * Checks the attached particle system every half second. Once no particles remain alive, including
 * in child systems, it deactivates or destroys its GameObject, depending on OnlyDeactivate.
 */
using System.Collections;
using UnityEngine;

[RequireComponent(typeof(ParticleSystem))]
public class CFX_AutoDestructShuriken : MonoBehaviour
{
	public bool OnlyDeactivate;

	private IEnumerator CheckIfAlive()
	{
		while (true)
		{
			yield return new WaitForSeconds(0.5f);
			if (!GetComponent<ParticleSystem>().IsAlive(true))
			{
				if (OnlyDeactivate)
				{
					gameObject.SetActive(false);
				}
				else
				{
					Destroy(gameObject);
				}
				break;
			}
		}
	}

	private void OnEnable()
	{
		// This runs on every enable, so an object that was deactivated here starts polling again
		// when it is reused.
		StartCoroutine("CheckIfAlive");
	}
}
