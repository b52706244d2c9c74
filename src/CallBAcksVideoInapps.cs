/*
 * Handles the results of rewarded videos, in-app purchases, ad rotation and promo codes by reading
 * shared state on GirlGameConfigs and writing PlayerPrefs flags. A finished video grants the
 * reward named by GirlGameConfigs.currentRewardDetrails, so that field must be set before the
 * video ends. Purchases are matched by productId against the skus array in order, then the
 * discount id. Unlocks are stored as PlayerPrefs keys that DressupLevel reads back, such as the
 * per-item "Lock" keys and "LevelUnlocked".
 */
using UnityEngine;
using Prime31;

public class CallBAcksVideoInapps : MonoBehaviour
{

	public void VideoWatchedCallBacks(bool watchedFully = true)
    {
       
        Debug.LogError("VideoWatchedCallBacks=" + watchedFully);

       // An incomplete view grants nothing and leaves the pending reward type unchanged.
       if (!watchedFully)
        {
            GirlGameConfigs.jarToast("Not rewarded..!");
            return;
        }

        if (GirlGameConfigs.currentRewardDetrails == GTARewardType.videoRewardCoins)
        {
            // Single reward, then the video offer popup is shown again so it can be offered once
            // more.
            AddCoinsCallBack(GirlGameConfigs.mee.videoRewardCoinsToAdd);

            if(WatchVideoPop.Instance)
            WatchVideoPop.Instance.gameObject.SetActive(true);
        }
        else if (GirlGameConfigs.currentRewardDetrails == GTARewardType.videoRewardCoinsDouble)
        {
            // Double reward: for example, a videoRewardCoinsToAdd of 50 passes 100, and the popup
            // is closed instead of being reopened.
            AddCoinsCallBack(GirlGameConfigs.mee.videoRewardCoinsToAdd *2);

			if (WatchVideoPop.Instance)
				WatchVideoPop.Instance.CloseMe();
        }
        else if (GirlGameConfigs.currentRewardDetrails == GTARewardType.unlockWeapon)
        {
        }
        else if (GirlGameConfigs.currentRewardDetrails == GTARewardType.unlockmissions)
        {
            // Unlocks the item DressupLevel last recorded in ss for its current category no,
            // through its static instance.
            DressupLevel.instance.UnLockElement();
        }
        else if (GirlGameConfigs.currentRewardDetrails == GTARewardType.fullhealthresume)
        {

            GirlGameConfigs.jarToast("full health not implemented..");
        }

    }

    public void InappSuccessCallBacks(GooglePurchase purchase)
    {
        Debug.LogError("InappSuccessCallBacks");

        // skus[0] removes ads: the NoAdsDone pref keeps this across sessions, while no4Popups
        // applies it to the running session.
        if(purchase.productId==GirlGameConfigs.mee.skus[0])
        {
            
            Debug.Log("Removed Ads.done.");
            PlayerPrefs.SetString(GirlGameConfigs.NoAdsDone, "true");

            GirlGameConfigs.no4Popups = true;
        }
        else if (purchase.productId == GirlGameConfigs.mee.skus[1])
        {
            PlayerPrefs.SetString(GirlGameConfigs.NoAdsDone, "true");
			PlayerPrefs.SetInt ("LevelUnlocked",3);
			// Writes the same 7 by 8 grid of "Lock"+category+item keys that DressupLevel seeds,
			// marking all 56 items unlocked; for example, category 2, item 5 is key "Lock25".
			for (int i = 0; i < 7; i++)
			{

				for (int j = 0; j < 8; j++)
				{
					PlayerPrefs.SetInt ("Lock" + i + j,1);
				}
			}
            Debug.Log("Unlock your product here");
        }
        else if (purchase.productId == GirlGameConfigs.mee.skus[2])
        {
            Debug.Log("Unlock your product here");
        }
        else if (purchase.productId == GirlGameConfigs.mee.skus[3])
        {
            Debug.Log("Unlock your product here");
        }
        else if (purchase.productId == GirlGameConfigs.discountID)
        {
            Debug.Log("Unlock Pro.done............Discount Rewards hear");
        }
    }




    public void showRotationAds_Start()
    {
        Debug.Log("showRotationAds_Start=" + GirlGameConfigs.currentPageType);
    }

    public void showRotationAds_End()
    {
        Debug.Log("showRotationAds_End = " + GirlGameConfigs.currentPageType);
    }

    public void AddCoinsCallBack(int addedcoins)
    {
       
        GirlGameConfigs.jarToast("Coins added... " + addedcoins);

        GirlGameConfigs.jarToast("Developer pls check Not Implemented AddCoins method in CallBacks Class");


    }

   



    public void onPromoCodeCallBack(string promoCode)
    {
        if (promoCode== "yes")
        {
            // The promo can be redeemed once, tracked by a non-empty IsPromocodeUsed pref.
            if(string.IsNullOrEmpty(PlayerPrefs.GetString("IsPromocodeUsed", string.Empty)))
            {
              
               PlayerPrefs.SetString("IsPromocodeUsed", "Used");
                GirlGameConfigs.jarToast("Successfully Promo Code activated..!");
                AddCoinsCallBack(0);
            }
            else
            {
                GirlGameConfigs.jarToast("Promo Code already used..!");
            }
           


        }
        else
        {
            GirlGameConfigs.jarToast("Promo Code Invalid..!");
        }

        // A second literal code is checked separately from the branch above and sets LevelUnlocked
        // to 550.
        if(promoCode== "bribevia393")
        {
			PlayerPrefs.SetInt ("LevelUnlocked",550);
			GirlGameConfigs.jarToast("All Level Unlocked...Go to menu and come back..");
        }
    }



}
