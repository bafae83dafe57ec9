/*
 * Works as a trigger that reacts only to the collider named EngineCollider. When that collider
 * enters, the trigger deactivates itself and may show the help for its HelpType. Each type has its
 * own PlayerPrefs flag, and the help appears only while that flag is 0. The flag is then set to 1,
 * so later entries skip that help. Most types call a method on TrainController.instance. The combo
 * types instead activate a linked object and send it StartHelp.
 */
using System;
using UnityEngine;

public class HelpEnabler : MonoBehaviour
{
	public GameObject ComboObj1;

	public GameObject ComboObj2;

	public HelpType Type;

	private void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.name == "EngineCollider")
		{
			// Disabled first, so this trigger cannot fire again in the same run, even when the
			// help was already seen.
			gameObject.SetActive(false);
			if (Type == HelpType.Brake && PlayerPrefs.GetInt("BreakHelpPopUp") == 0)
			{
				TrainController.instance.ShowBrakeHelp();
				PlayerPrefs.SetInt("BreakHelpPopUp", 1);
			}
			if (Type == HelpType.Camera && PlayerPrefs.GetInt("CameraHelpPopUp") == 0)
			{
				TrainController.instance.ShowCameraHelp();
				PlayerPrefs.SetInt("CameraHelpPopUp", 1);
			}
			if (Type == HelpType.Swipe && PlayerPrefs.GetInt("SwipeHelpPopUp") == 0)
			{
				TrainController.instance.ShowSwipeHelp();
				PlayerPrefs.SetInt("SwipeHelpPopUp", 1);
			}
			if (Type == HelpType.turn && PlayerPrefs.GetInt("TurnHelpPopUp") == 0)
			{
				TrainController.instance.ShowTurnHelp();
				PlayerPrefs.SetInt("TurnHelpPopUp", 1);
			}
			if (Type == HelpType.HornXP && PlayerPrefs.GetInt("HornXPHelpPopUp") == 0)
			{
				TrainController.instance.HornXPHelp();
				PlayerPrefs.SetInt("HornXPHelpPopUp", 1);
			}
			if (Type == HelpType.Signal && PlayerPrefs.GetInt("SignalHelpPopUp") == 0)
			{
				TrainController.instance.SignalHelp();
				PlayerPrefs.SetInt("SignalHelpPopUp", 1);
			}
			if (Type == HelpType.combo1 && PlayerPrefs.GetInt("Combo1HelpPopUp") == 0)
			{
				ComboObj1.SetActive(true);
				ComboObj1.SendMessage("StartHelp");
				PlayerPrefs.SetInt("Combo1HelpPopUp", 1);
			}
			if (Type == HelpType.combo2 && PlayerPrefs.GetInt("Combo2HelpPopUp") == 0)
			{
				ComboObj2.SetActive(true);
				ComboObj2.SendMessage("StartHelp");
				PlayerPrefs.SetInt("Combo2HelpPopUp", 1);
			}
		}
	}

	private void Start()
	{
	}
}
