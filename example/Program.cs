// The start: does Unity's part and the player's, a step for each argument.
using System;
using UnityEngine;
using UnityEngine.Advertisements;

public static class Program
{
    public static void Main(string[] args)
    {
        // Building the shop runs its Awake, which makes it ShopHandler.instance.
        ShopHandler shop = new ShopHandler();
        RewardedVideoHandler handler = new RewardedVideoHandler();
        // Runs one zero-second frame first, so the handler gets its Start before any argument
        // acts.
        MonoBehaviour.Frame(0, handler);
        foreach (string step in args)
        {
            // Numbers advance game time, "show" asks for an ad, and any other word must name a
            // ShowResult or Enum.Parse throws.
            if (float.TryParse(step, out float seconds))
                MonoBehaviour.Frame(seconds, handler);
            else if (step == "show")
                RewardedVideoHandler.instance.ShowRewarded(0);
            else
                Advertisement.Close(Enum.Parse<ShowResult>(step));
            Console.WriteLine($"{step}: {shop.ReturnBrainsVal()} Brains, time scale {Time.timeScale}");
        }
    }
}
