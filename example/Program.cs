// The start: does the engine's part for one level (builds the scene, runs frames, delivers
// collisions and the ad plug-in's callbacks) and prints what the scripts did.
using System;
using UnityEngine;

GameObject settings = new GameObject("Settings");
// Awake stores this in GirlGameConfigs.mee, and the 100 here is what a fully watched
// videoRewardCoinsAdd video pays.
settings.AddComponent<GirlGameConfigs>().videoRewardCoinsToAdd = 100;
CallBAcksVideoInapps callbacks = settings.AddComponent<CallBAcksVideoInapps>();
// The level load at the end keeps this object and destroys the rest.
settings.AddComponent<DontDestroyOnLoad>();
GameObject brakeHelp = new GameObject("BrakeHelp");
brakeHelp.AddComponent<HelpPop>();
// Starts hidden; entering the brake zone shows it.
brakeHelp.SetActive(false);
GameObject train = new GameObject("PlayerTrain");
train.AddComponent<TrainController>().BrakeHelpPopUp = brakeHelp;
train.AddComponent<GroundLevelFail>();
// In the tests a collider on an object named Wheel shows no help, while one built like this shows
// it.
Collider engine = new GameObject("EngineCollider").AddComponent<Collider>();
GameObject brakeZone = new GameObject("BrakeZone");
brakeZone.AddComponent<HelpEnabler>().Type = HelpType.Brake;
GameObject aiTrain = new GameObject("AiTrain");
Rigidbody body = aiTrain.AddComponent<Rigidbody>();
aiTrain.AddComponent<AiTrainMove>().SpeedOfTrain = 300;
new GameObject("AiTrainActivator").AddComponent<ActivateAiTrain>().Train = aiTrain;
GameObject smoke = new GameObject("Smoke");
// CFX_AutoDestructShuriken brings its ParticleSystem along; the 2 s duration replaces the default
// 5 s.
smoke.AddComponent<CFX_AutoDestructShuriken>().GetComponent<ParticleSystem>().duration = 2f;
new GameObject("LevelComplete").AddComponent<LevelComplete>().LevelCoins = 250;

// The first frame runs each Start, and ActivateAiTrain hides and freezes the AI train: this prints
// False and FreezeAll.
Engine.RunFrame(0.1f);
Console.WriteLine($"AI train active: {aiTrain.activeSelf}, constraints: {body.constraints}");
// Shows the popup and sets the time scale to 0.
brakeZone.SendMessage("OnTriggerEnter", engine);
Console.WriteLine($"Brake zone entered: popup shown {brakeHelp.activeSelf}, time scale {Time.timeScale}");
brakeHelp.GetComponent<HelpPop>().Close();
Console.WriteLine($"Popup closed: popup shown {brakeHelp.activeSelf}, time scale {Time.timeScale}");
brakeZone = new GameObject("BrakeZone2");
brakeZone.AddComponent<HelpEnabler>().Type = HelpType.Brake;
// Brake help is shown once, so this prints False.
brakeZone.SendMessage("OnTriggerEnter", engine);
Console.WriteLine($"Second brake zone entered: popup shown {brakeHelp.activeSelf}");

// With speed 300 and 0.1 s frames, spin goes 30, 60, 90, then stops at the cap of 100.
aiTrain.SetActive(true);
aiTrain.SendMessage("StartTrain");
for (int frame = 1; frame <= 24; frame++)
{
	Engine.RunFrame(0.1f);
	if (frame <= 4)
	{
		Console.WriteLine($"AI train frame {frame}: constraints {body.constraints}, spin {body.spin}");
	}
}
// Time reaches 0.1 + 24 × 0.1 = 2.5 s, past the smoke's 2 s, so it prints gone.
Console.WriteLine($"Smoke after {Time.time:0.0} s: {(smoke ? "still there" : "gone")}");

GirlGameConfigs.currentPageType = "LevelComplete";
callbacks.showRotationAds_Start();
callbacks.showRotationAds_End();
// An unfinished video pays nothing.
callbacks.VideoWatchedCallBacks(false);
// TotalMoney goes 0, then +100 for the video coins, then +250 (LevelCoins) for x2coins, ending at
// 350.
foreach (GTARewardType reward in new[] { GTARewardType.videoRewardCoinsAdd, GTARewardType.x2coins })
{
	Console.WriteLine($"TotalMoney: {PlayerPrefs.GetInt("TotalMoney")}; video watched for {reward}:");
	GirlGameConfigs.currentRewardDetrails = reward;
	callbacks.VideoWatchedCallBacks(true);
}
Console.WriteLine($"TotalMoney: {PlayerPrefs.GetInt("TotalMoney")}");
// Prints "Promo Code Invalid..!".
callbacks.onPromoCodeCallBack("no");

GameObject ground = new GameObject("Ground") { tag = "Ground" };
// A collision with a Ground-tagged object loads "levelFailed", which destroys the train but keeps
// Settings.
train.SendMessage("OnCollisionEnter", new Collision { gameObject = ground, contacts = new ContactPoint[1] });
Console.WriteLine($"Loaded {Application.loadedLevelName}; settings kept: {(bool)settings}; player train kept: {(bool)train}");
