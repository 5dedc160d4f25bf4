/*
 * Keeps counts in PlayerPrefs: a purchase overwrites its key with currentVal plus amount, and
 * Brains is read back; Awake publishes the newest instance.
 */
using UnityEngine;

public class ShopHandler : MonoBehaviour
{
    public static ShopHandler instance;

    void Awake()
    {
        instance = this;
    }

    public void PurchaseHandler(string key, int amount, int currentVal)
    {
        PlayerPrefs.SetInt(key, currentVal + amount);
    }

    public int ReturnBrainsVal()
    {
        return PlayerPrefs.GetInt(StringKeys.Key_Brains);
    }
}
