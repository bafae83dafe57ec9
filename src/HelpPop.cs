using UnityEngine;

public class HelpPop : MonoBehaviour
{
	public void StartHelp()
	{
		// HelpEnabler sends this to a combo popup: play pauses until Close.
		Time.timeScale = 0f;
	}

	public void Close()
	{
		// Sets the time scale back to 1, which resumes gameplay.
		Time.timeScale = 1f;
		gameObject.SetActive(false);
	}

	private void Update()
	{
	}
}
