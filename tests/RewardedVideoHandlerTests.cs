/*
 * Drives RewardedVideoHandler through the stubbed ad SDKs and checks Brains and time scale; the
 * constructor resets the static AdMob instance and Brains and runs a first frame so tests don't
 * share state.
 */
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

public class RewardedVideoHandlerTests
{
    readonly ShopHandler shop = new ShopHandler();
    readonly RewardedVideoHandler handler;

    public RewardedVideoHandlerTests()
    {
        RewardBasedVideoAd.Instance = new RewardBasedVideoAd();
        PlayerPrefs.SetInt(StringKeys.Key_Brains, 0);
        handler = new RewardedVideoHandler();
        MonoBehaviour.Frame(0, handler);
    }

    [Theory]
    [InlineData(ShowResult.Finished, 4)]
    [InlineData(ShowResult.Skipped, 2)]
    public void AdMobPaysFirstThenUnityAdsPausesTheGame(ShowResult result, int brains)
    {
        // The first request uses the loaded AdMob ad (+2 Brains), the second opens Unity Ads with
        // the game paused.
        handler.ShowRewarded(0);
        Assert.Equal(2, shop.ReturnBrainsVal());
        handler.ShowRewarded(0);
        Assert.Equal(0f, Time.timeScale);
        Advertisement.Close(result);
        Assert.Equal(brains, shop.ReturnBrainsVal());
        MonoBehaviour.Frame(1, handler);
        Assert.Equal(1f, Time.timeScale);
    }

    [Fact]
    public void AdMobLoadsAgainAfterTenSecondsOfGameTime()
    {
        handler.ShowRewarded(0);
        // 9.5 s then 0.5 s: reloading waits for 10 s in total.
        MonoBehaviour.Frame(9.5f, handler);
        Assert.False(RewardBasedVideoAd.Instance.IsLoaded());
        MonoBehaviour.Frame(0.5f, handler);
        Assert.True(RewardBasedVideoAd.Instance.IsLoaded());
    }
}
