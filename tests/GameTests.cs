/*
 * Checks the game scripts against the engine classes by building objects, running frames and
 * sending messages the way the engine would. Time, PlayerPrefs and the object list are static and
 * shared, so tests run one at a time, reset the keys and time scale they depend on, and compare
 * money against the total read at their start. Two helpers build an AI train already past its
 * first frame and a settings object with nine product ids.
 */
using System;
using System.IO;
using Prime31;
using UnityEngine;
using Xunit;

// The engine's state is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
	/// <summary>
	/// xUnit builds a new instance for each test, so this undoes a pause left by an earlier help
	/// popup test.
	/// </summary>
	public GameTests()
	{
		Time.timeScale = 1f;
	}

	/// <summary>
	/// The one frame runs ActivateAiTrain's Start, which hides and freezes the train before the
	/// test sees it.
	/// </summary>
	private static Rigidbody AiTrain()
	{
		GameObject train = new GameObject("AiTrain");
		Rigidbody body = train.AddComponent<Rigidbody>();
		train.AddComponent<AiTrainMove>().SpeedOfTrain = 400;
		new GameObject("Activator").AddComponent<ActivateAiTrain>().Train = train;
		Engine.RunFrame(0.1f);
		return body;
	}

	private static CallBAcksVideoInapps Settings()
	{
		GameObject settings = new GameObject("Settings");
		settings.AddComponent<GirlGameConfigs>().videoRewardCoinsToAdd = 100;
		// In the order of the skus summary: s0 removes ads, s1 to s5 are coin packs, s6 all
		// levels, s7 all trains, s8 levels and trains.
		GirlGameConfigs.mee.skus = new[] { "s0", "s1", "s2", "s3", "s4", "s5", "s6", "s7", "s8" };
		return settings.AddComponent<CallBAcksVideoInapps>();
	}

	[Fact]
	public void AiTrainWaits()
	{
		Rigidbody body = AiTrain();
		Assert.False(body.gameObject.activeSelf);
		Assert.Equal(RigidbodyConstraints.FreezeAll, body.constraints);
	}

	[Fact]
	public void AiTrainDrivesAfterStartTrain()
	{
		Rigidbody body = AiTrain();
		body.gameObject.SetActive(true);
		body.gameObject.SendMessage("StartTrain");
		Assert.Equal(RigidbodyConstraints.None, body.constraints);
		// Each 0.1 s frame adds 400 × 0.1 = 40, and the third frame's 120 is held at the cap of
		// 100.
		foreach (float spin in new[] { 40f, 80f, 100f, 100f })
		{
			Engine.RunFrame(0.1f);
			Assert.Equal(spin, body.spin, 3);
		}
	}

	[Fact]
	public void ParticleEffectRemovesItself()
	{
		GameObject smoke = new GameObject("Smoke");
		smoke.AddComponent<CFX_AutoDestructShuriken>();
		GameObject spark = new GameObject("Spark");
		spark.AddComponent<CFX_AutoDestructShuriken>().OnlyDeactivate = true;
		// With the default 5 s, both are alive at 4.7 s; at 5.5 s the smoke is destroyed and the
		// spark is only turned off.
		Engine.RunFrame(4.7f);
		Assert.True(smoke && spark.activeSelf);
		Engine.RunFrame(0.8f);
		Assert.True(!smoke && spark && !spark.activeSelf);
	}

	[Fact]
	public void RewardedVideoPaysWhenWatchedFully()
	{
		CallBAcksVideoInapps callbacks = Settings();
		new GameObject("LevelComplete").AddComponent<LevelComplete>().LevelCoins = 250;
		int money = PlayerPrefs.GetInt("TotalMoney");
		GirlGameConfigs.currentRewardDetrails = GTARewardType.videoRewardCoinsAdd;
		callbacks.VideoWatchedCallBacks(false);
		Assert.Equal(money, PlayerPrefs.GetInt("TotalMoney"));
		callbacks.VideoWatchedCallBacks(true);
		Assert.Equal(money + 100, PlayerPrefs.GetInt("TotalMoney"));
		// Double pays 2 × 100 and x2coins pays LevelCoins: 100 + 200 + 250 = 550.
		GirlGameConfigs.currentRewardDetrails = GTARewardType.videoRewardCoinsDouble;
		callbacks.VideoWatchedCallBacks(true);
		Assert.Equal(money + 300, PlayerPrefs.GetInt("TotalMoney"));
		GirlGameConfigs.currentRewardDetrails = GTARewardType.x2coins;
		callbacks.VideoWatchedCallBacks(true);
		Assert.Equal(money + 550, PlayerPrefs.GetInt("TotalMoney"));
	}

	[Fact]
	public void InAppPurchaseUnlocksItsProduct()
	{
		CallBAcksVideoInapps callbacks = Settings();
		int money = PlayerPrefs.GetInt("TotalMoney");
		// "unknown" changes nothing; once s0 removes ads the flag stays set, and only s8 unlocks
		// 20 levels.
		foreach (string product in new[] { "unknown", "s0", "s1", "s8" })
		{
			callbacks.InappSuccessCallBacks(new GooglePurchase { productId = product });
			Assert.Equal(product != "unknown", GirlGameConfigs.no4Popups && PlayerPrefs.GetString(GirlGameConfigs.NoAdsDone, "") == "true");
			Assert.Equal(product == "s8" ? 20 : 0, PlayerPrefs.GetInt("LevelsUnlocked"));
		}
		// The three known products add 30000 coins between them.
		Assert.Equal(money + 30000, PlayerPrefs.GetInt("TotalMoney"));
		// The product is 1 when both train keys have been set to 1.
		Assert.Equal(1, PlayerPrefs.GetInt("TrainStatus2") * PlayerPrefs.GetInt("TrainStatus6"));
	}

	[Fact]
	public void PromoCodeIsAcceptedOnce()
	{
		CallBAcksVideoInapps callbacks = Settings();
		// Clears the used flag so the first "yes" succeeds; the output is caught from the console
		// because jarToast logs through Debug.Log.
		PlayerPrefs.SetString("IsPromocodeUsed", "");
		TextWriter console = Console.Out;
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		callbacks.onPromoCodeCallBack("no");
		callbacks.onPromoCodeCallBack("yes");
		callbacks.onPromoCodeCallBack("yes");
		Console.SetOut(console);
		Assert.Equal("Promo Code Invalid..!|Successfully Promo Code activated..!|Coins added... 0|Promo Code already used..!|", output.ToString().Replace(Environment.NewLine, "|"));
		Assert.Equal(0, PlayerPrefs.GetInt("UnlockedL"));
	}

	[Fact]
	public void LevelLoadKeepsDontDestroyOnLoadObjects()
	{
		GameObject settings = new GameObject("Settings");
		settings.AddComponent<DontDestroyOnLoad>();
		GameObject other = new GameObject("Other");
		// Destroys every object that DontDestroyOnLoad did not keep.
		Application.LoadLevel("menu");
		Assert.True(settings && !other);
	}

	[Fact]
	public void TouchingGroundFailsTheLevel()
	{
		// Rail and Ground, each by collision and by trigger: only Ground fails, loading
		// "levelFailed" and storing fail condition 2.
		foreach (string tag in new[] { "Rail", "Ground" })
		{
			foreach (bool trigger in new[] { false, true })
			{
				PlayerPrefs.SetInt("LevelFailCondition", 0);
				Application.loadedLevelName = "level1";
				GameObject touched = new GameObject(tag) { tag = tag };
				GameObject train = new GameObject("Train");
				train.AddComponent<GroundLevelFail>();
				train.SendMessage(trigger ? "OnTriggerEnter" : "OnCollisionEnter", trigger ? touched.AddComponent<Collider>() : new Collision { gameObject = touched, contacts = new ContactPoint[1] });
				Assert.Equal(tag == "Ground" ? "levelFailed" : "level1", Application.loadedLevelName);
				Assert.Equal(tag == "Ground" ? 2 : 0, PlayerPrefs.GetInt("LevelFailCondition"));
			}
		}
	}

	[Fact]
	public void HelpPopupShowsOncePausesAndResumes()
	{
		// Clears the show-once keys for brake and combo1 help.
		PlayerPrefs.SetInt("BreakHelpPopUp", 0);
		PlayerPrefs.SetInt("Combo1HelpPopUp", 0);
		GameObject popUp = new GameObject("BrakeHelp");
		popUp.AddComponent<HelpPop>();
		popUp.SetActive(false);
		new GameObject("Train").AddComponent<TrainController>().BrakeHelpPopUp = popUp;
		Collider engine = new GameObject("EngineCollider").AddComponent<Collider>();
		// A wheel shows nothing, the engine shows the popup, and a second engine entry shows
		// nothing; Close always puts the time scale back to 1.
		foreach ((Collider entering, bool shows) in new[] { (new GameObject("Wheel").AddComponent<Collider>(), false), (engine, true), (engine, false) })
		{
			new GameObject("Zone").AddComponent<HelpEnabler>().gameObject.SendMessage("OnTriggerEnter", entering);
			Assert.True(popUp.activeSelf == shows && Time.timeScale == (shows ? 0f : 1f));
			popUp.GetComponent<HelpPop>().Close();
		}
		HelpEnabler comboZone = new GameObject("ComboZone").AddComponent<HelpEnabler>();
		comboZone.Type = HelpType.combo1;
		comboZone.ComboObj1 = new GameObject("Combo");
		comboZone.ComboObj1.AddComponent<HelpPop>();
		comboZone.ComboObj1.SetActive(false);
		// A combo1 zone shows its own ComboObj1 and pauses play.
		comboZone.gameObject.SendMessage("OnTriggerEnter", engine);
		Assert.True(comboZone.ComboObj1.activeSelf && Time.timeScale == 0f);
		TrainController.instance.CameraHelpPopUp = new GameObject("CameraHelp");
		comboZone.Type = HelpType.Camera;
		comboZone.gameObject.SendMessage("OnTriggerEnter", engine);
		// Switching the zone to Camera must leave the brake popup hidden.
		Assert.False(popUp.activeSelf);
	}
}
