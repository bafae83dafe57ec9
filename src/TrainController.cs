/*
 * Keeps the train's help popups and shows one on request while pausing play; Awake stores the
 * newest instance in a static field so other scripts can reach it. A zone that asks for a help
 * whose popup field was never set reaches ShowHelp with null.
 */
using UnityEngine;

public class TrainController : MonoBehaviour
{
	public static TrainController instance;

	public GameObject BrakeHelpPopUp;

	public GameObject CameraHelpPopUp;

	public GameObject SwipeHelpPopUp;

	public GameObject TurnHelpPopUp;

	public GameObject HornXPHelpPopUp;

	public GameObject SignalHelpPopUp;

	public void ShowBrakeHelp()
	{
		ShowHelp(BrakeHelpPopUp);
	}

	public void ShowCameraHelp()
	{
		ShowHelp(CameraHelpPopUp);
	}

	public void ShowSwipeHelp()
	{
		ShowHelp(SwipeHelpPopUp);
	}

	public void ShowTurnHelp()
	{
		ShowHelp(TurnHelpPopUp);
	}

	public void HornXPHelp()
	{
		ShowHelp(HornXPHelpPopUp);
	}

	public void SignalHelp()
	{
		ShowHelp(SignalHelpPopUp);
	}

	/// <summary>
	/// A null popUp throws at SetActive, before the time scale is touched.
	/// </summary>
	private void ShowHelp(GameObject popUp)
	{
		// Play stays paused until HelpPop.Close sets the time scale back to 1.
		popUp.SetActive(true);
		Time.timeScale = 0f;
	}

	private void Awake()
	{
		instance = this;
	}
}
