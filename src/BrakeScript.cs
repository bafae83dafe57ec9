using UnityEngine;

public class BrakeScript : MonoBehaviour
{
	public BrakeScript()
	{
	}
	/// <summary>
	/// Exposed for setting in the Inspector or reading by other scripts.
	/// </summary>
	public int BrakeLimitValue;

	private void Start()
	{
	}

	private void Update()
	{
	}
}
