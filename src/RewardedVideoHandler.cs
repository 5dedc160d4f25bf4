/*
 * Shows rewarded video ads, using an AdMob rewarded video when one is loaded and falling back to
 * Unity Ads otherwise. Start hooks the AdMob reward event and requests the first ad, and Update
 * keeps re-requesting while none is loaded. A finished view on either network grants the same
 * reward through ShopHandler.PurchaseHandler. While a Unity Ads video shows, game time is frozen
 * and then restored.
 */
using UnityEngine;
using System.Collections;
using GoogleMobileAds;
using GoogleMobileAds.Api;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class RewardedVideoHandler : MonoBehaviour
{
    public static RewardedVideoHandler instance;
    RewardBasedVideoAd rewardBasedVideo;

    private int RewardType;
    public Sprite[] uiSprits;
    public GameObject UiSpaner;
    public Canvas uiParent;
    public bool Alreadinit;
    /// <summary>
    /// Seconds left before the next load retry; with timeScale 1 and 60 fps it reaches zero after
    /// about 600 frames.
    /// </summary>
    float waitforrewarded = 10f;        

    void Start()
    {       

        if (!Alreadinit)
        {
            Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID");
        }

        instance = this;

        rewardBasedVideo = RewardBasedVideoAd.Instance;        

        // Subscribed before the first load so a reward from any later show reaches the handler.
        rewardBasedVideo.OnAdRewarded += HandleRewardBasedVideoRewarded;

        RequestRewardBasedVideo();
    }

    private void Update()
    {
        if (!rewardBasedVideo.IsLoaded())
        {
            // Time.deltaTime is scaled, so the retry countdown pauses whenever timeScale is 0.
            waitforrewarded -= Time.deltaTime;

            if(waitforrewarded <= 0)
            {
                waitforrewarded = 10;
                

                if (rewardBasedVideo.IsLoaded()==false)
                {
                    RequestRewardBasedVideo();
                }

            }
        }
    }

    void HandleRewardBasedVideoRewarded(object sender, Reward e)
    {
        
        ShopHandler.instance.PurchaseHandler(StringKeys.Key_Brains, 2, ShopHandler.instance.ReturnBrainsVal());
    }

    public void RewardAllocation()
    {           
       
    }
    
    public void RequestRewardBasedVideo()
    {
        string adUnitId = "YOUR_ADMOB_REWARDED_AD_UNIT_ID";

        AdRequest request = new AdRequest.Builder()
                .Build();


        // Load the rewarded video ad with the request.
       rewardBasedVideo.LoadAd(request, adUnitId);
        
    }

    public void ShowRewarded(int rewardedtype)
    {
        if (rewardBasedVideo.IsLoaded())
        {
            // The AdMob reward comes later through OnAdRewarded, not from this call.
            rewardBasedVideo.Show();
        }
        else
        {
            // If neither network has an ad ready, the request is silently dropped.
            if (Advertisement.IsReady())
            {               
                ShowOptions Opt = new ShowOptions();
                Opt.resultCallback = HandleShowResultUnity;
                Advertisement.Show("rewardedVideo", Opt);
                StartCoroutine(WaitForAd());
            }
        }       
    }

    void HandleShowResultUnity(ShowResult result)
    {
        // Only a fully watched video pays out; skipped and failed shows are just logged.
        if (result == ShowResult.Finished)
        {            
            ShopHandler.instance.PurchaseHandler(StringKeys.Key_Brains, 2, ShopHandler.instance.ReturnBrainsVal());            
        }
        else if (result == ShowResult.Skipped)
        {
            Debug.LogWarning("Video was skipped - Do NOT reward the player");

        }
        else if (result == ShowResult.Failed)
        {
            Debug.LogError("Video failed to show");
        }
    }

    IEnumerator WaitForAd()
    {
        // Saved so the previous speed is restored rather than assuming 1.
        float currentTimeScale = Time.timeScale;

        Time.timeScale = 0f;

        // Yielding null resumes every frame even at timeScale 0, so this loop keeps polling while
        // paused.
        yield return null;

        while (Advertisement.isShowing)
            yield return null;

        Time.timeScale = currentTimeScale;
    }
    
}
