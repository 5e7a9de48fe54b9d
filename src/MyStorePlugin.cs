using UnityEngine;

/// <summary>
/// Keeps the player's coin balance in PlayerPrefs and each vehicle's price in coins, by vehicle index.
/// </summary>
public class MyStorePlugin : MonoBehaviour
{
    public static MyStorePlugin instance;
    public int[] _vehiclePricesList;

    void Awake()
    {
        instance = this;
    }

    public int getTotalCoins()
    {
        return PlayerPrefs.GetInt("totalCoins");
    }

    public void setTotalCoins(int coins)
    {
        PlayerPrefs.SetInt("totalCoins", coins);
    }

    public int getPriceofVehicleInCoins(int vehicle)
    {
        return _vehiclePricesList[vehicle];
    }
}
