using UnityEngine;

public enum GTARewardType
{
	videoRewardCoinsAdd,
	videoRewardCoinsDouble,
	unlockWeapon,
	unlockmissions,
	fullhealthresume,
	x2coins
}

public class GirlGameConfigs : MonoBehaviour
{
	public const string NoAdsDone = "NoAdsDone";

	public static GirlGameConfigs mee;

	public static GTARewardType currentRewardDetrails;

	public static string currentPageType;

	public static bool no4Popups;

	public static string discountID;

	public int videoRewardCoinsToAdd;

	/// <summary>
	/// The nine product ids: remove ads, five coin packs, all levels, all trains, then levels and trains.
	/// </summary>
	public string[] skus;

	public static void jarToast(string message)
	{
		// A short message to the player; this build shows it in the log.
		Debug.Log(message);
	}

	private void Awake()
	{
		mee = this;
	}
}
