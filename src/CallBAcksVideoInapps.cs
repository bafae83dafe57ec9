/*
 * Turns reward-video and in-app purchase results into stored rewards, mostly by writing
 * PlayerPrefs keys. The video callback returns early on a partial view, then picks a reward from
 * the static GirlGameConfigs.currentRewardDetrails. The purchase callback matches the product ID
 * against GirlGameConfigs.mee.skus in index order. Coin rewards from videos and the promo code go
 * through AddCoinsCallBack, which reads "TotalMoney", adds to it and writes it back.
 */
using UnityEngine;
using UnityEngine.UI;
using Prime31;

public class CallBAcksVideoInapps : MonoBehaviour
{
	/// <summary>
	/// Calling with no argument counts as a full view.
	/// </summary>
	public void VideoWatchedCallBacks (bool watchedFully = true)
	{
		Debug.LogError ("VideoWatchedCallBacks=" + watchedFully);
		if (!watchedFully) {
			GirlGameConfigs.jarToast ("Not rewarded..!");
			return;
		}

		if (GirlGameConfigs.currentRewardDetrails == GTARewardType.videoRewardCoinsAdd) {
			AddCoinsCallBack (GirlGameConfigs.mee.videoRewardCoinsToAdd);
		} else if (GirlGameConfigs.currentRewardDetrails == GTARewardType.videoRewardCoinsDouble) {
			// For example, a videoRewardCoinsToAdd of 100 adds 200 coins.
			AddCoinsCallBack (GirlGameConfigs.mee.videoRewardCoinsToAdd * 2);
		} else if (GirlGameConfigs.currentRewardDetrails == GTARewardType.unlockWeapon) {
        } else if (GirlGameConfigs.currentRewardDetrails == GTARewardType.unlockmissions) {
        } else if (GirlGameConfigs.currentRewardDetrails == GTARewardType.fullhealthresume) {
            GirlGameConfigs.jarToast("full health not implemented..");
        } else if (GirlGameConfigs.currentRewardDetrails == GTARewardType.x2coins) {
			// This case goes to LevelComplete.Inst rather than to AddCoinsCallBack.
			LevelComplete.Inst. AddCoins1 ();
		} 
	}

	public void InappSuccessCallBacks (GooglePurchase purchase)
	{
		Debug.LogError ("InappSuccessCallBacks");
		// The first match wins, and reaching the later branches reads up to skus[8], so the array
		// needs nine entries.
		if (purchase.productId == GirlGameConfigs.mee.skus [0]) {

			Debug.Log ("Removed Ads.done.");
			// The flag is stored for later sessions and also set in the static no4Popups for the
			// current one.
			PlayerPrefs.SetString (GirlGameConfigs.NoAdsDone, "true");

			GirlGameConfigs.no4Popups = true;
		} else if (purchase.productId == GirlGameConfigs.mee.skus [1]) {

			Debug.Log ("Unlock your product here");
			// GetInt returns 0 for a missing key, so a first purchase leaves the total at 30000.
			PlayerPrefs.SetInt ("TotalMoney", (PlayerPrefs.GetInt ("TotalMoney") + 30000));
		} else if (purchase.productId == GirlGameConfigs.mee.skus [2]) {

			Debug.Log ("Unlock your product here");
			PlayerPrefs.SetInt ("TotalMoney", (PlayerPrefs.GetInt ("TotalMoney") + 60000));

		} else if (purchase.productId == GirlGameConfigs.mee.skus [3]) {

			Debug.Log ("Unlock your product here");
			PlayerPrefs.SetInt ("TotalMoney", (PlayerPrefs.GetInt ("TotalMoney") + 90000));

		}else if (purchase.productId == GirlGameConfigs.mee.skus [4]) {

			Debug.Log ("Unlock your product here");
			PlayerPrefs.SetInt ("TotalMoney", (PlayerPrefs.GetInt ("TotalMoney") + 150000));
		} else if (purchase.productId == GirlGameConfigs.mee.skus [5]) {

			Debug.Log ("Unlock your product here");
			PlayerPrefs.SetInt ("TotalMoney", (PlayerPrefs.GetInt ("TotalMoney") + 300000));

		} else if (purchase.productId == GirlGameConfigs.mee.skus [6]) {

			Debug.Log ("Unlock your product here");
			PlayerPrefs.SetInt ("LevelsUnlocked", 20);
		} else if (purchase.productId == GirlGameConfigs.mee.skus [7]) {

			Debug.Log ("Unlock your product here");
			// Sets TrainStatus2 through TrainStatus6 to 1, and TrainStatus1 is not touched.
			for (int i = 2; i <= 6; i++) {
				PlayerPrefs.SetInt ("TrainStatus" + i, 1);
			}
		} else if (purchase.productId == GirlGameConfigs.mee.skus [8]) {
			// Applies both the skus[6] and the skus[7] effects.
			PlayerPrefs.SetInt ("LevelsUnlocked", 20);

			Debug.Log ("Unlock your product here");
			for (int i = 2; i <= 6; i++) {
				PlayerPrefs.SetInt ("TrainStatus" + i, 1);
			}
		} else if (purchase.productId == GirlGameConfigs.discountID) {
			Debug.Log ("Unlock Pro.done............Discount Rewards hear");
		} 
	}

	public void showRotationAds_Start ()
	{
		Debug.Log ("showRotationAds_Start=" + GirlGameConfigs.currentPageType);
	}

	public void showRotationAds_End ()
	{
		Debug.Log ("showRotationAds_End = " + GirlGameConfigs.currentPageType);

	}

	public void AddCoinsCallBack (int addedcoins)
	{
		GirlGameConfigs.jarToast ("Coins added... " + addedcoins);
		PlayerPrefs.SetInt ("TotalMoney", (PlayerPrefs.GetInt ("TotalMoney") + addedcoins));
	}

	public void onPromoCodeCallBack (string dataa)
	{
		if (dataa == "yes") {
			// Any non-empty stored value counts as used, so a code pays out only once while the
			// key is stored.
			if (string.IsNullOrEmpty (PlayerPrefs.GetString ("IsPromocodeUsed", string.Empty))) {
				PlayerPrefs.SetString ("IsPromocodeUsed", "Used");
				GirlGameConfigs.jarToast ("Successfully Promo Code activated..!");
				AddCoinsCallBack (0);
			} else {
				GirlGameConfigs.jarToast ("Promo Code already used..!");
			}
		} else {
		
			GirlGameConfigs.jarToast ("Promo Code Invalid..!");
		}

		// This check is separate from the one above, so this string first gets the invalid toast
		// and then the unlock.
		if (dataa == "PROMO_CODE_PLACEHOLDER") {
			// Uses the UnlockedL key, not the LevelsUnlocked key that purchases write.
			PlayerPrefs.SetInt ("UnlockedL", 550);
			GirlGameConfigs.jarToast ("All Level Unlocked...Go to menu and come back..");
		}
	}
}
