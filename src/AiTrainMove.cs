/*
 * Spins a rigidbody train about its local x axis every frame, once StartTrain has unfrozen it and
 * set CanMove.
 */
using UnityEngine;

public class AiTrainMove : MonoBehaviour
{
	public bool CanMove;

	public int SpeedOfTrain;

	private Rigidbody rb;

	public void StartTrain()
	{
		// Covers a call that arrives before Awake has cached the rigidbody.
		if (!rb)
		{
			rb = GetComponent<Rigidbody>();
		}
		rb.constraints = RigidbodyConstraints.None;
		CanMove = true;
	}

	private void Awake()
	{
		rb = GetComponent<Rigidbody>();
		rb.maxAngularVelocity = 100f;
		if (!CanMove)
		{
			rb.constraints = RigidbodyConstraints.FreezeAll;
		}
	}

	private void Update()
	{
		if (CanMove)
		{
			rb.AddRelativeTorque(SpeedOfTrain, 0f, 0f);
		}
	}
}
