/*
 * Checks the menu's jobs by driving the scene from Scene.Open and comparing Scene.Screen lines in
 * full. PlayerPrefs is one static dictionary and the static instances are replaced on each Open,
 * so every test starts from a fresh Open that resets the unlocked-train key. Scene.Open itself
 * rewrites the coin balance.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// One test a job of the menu, each through the example's scene. PlayerPrefs and the instances are shared.
/// </summary>
public class MenuTests
{
    static TrainSelectionScript Open(int coins)
    {
        // This clears any purchase left in the shared PlayerPrefs by an earlier test.
        PlayerPrefs.SetInt("unlockedTrain", 0);
        return Scene.Open(coins);
    }

    [Fact]
    public void OpeningShowsBalanceOnTrainZero()
    {
        // At opening the price text is still empty, so the line ends in "price ".
        Assert.Equal("train 0 camera (0, 2, -5) coins 500 on: right select trains price ", Scene.Screen(Open(500)));
    }

    [Fact]
    public void BrowsingShowsLockAndStopsAtEnds()
    {
        string first = "train 0 camera (0, 2, -5) coins 0 on: right select trains price 300";
        TrainSelectionScript trains = Open(0);
        trains.Right_pressed();
        Assert.Equal("train 1 camera (10, 2, -5) coins 0 on: left right lock unlock pricetag trains price 300", Scene.Screen(trains));
        Assert.Equal(1, PlayerPrefs.GetInt("Selected_Train"));
        // Turning the menu off and on runs its OnDisable and OnEnable through the stub, and the
        // next line expects it back on train 0.
        trains.gameObject.SetActive(false);
        trains.gameObject.SetActive(true);
        Assert.Equal(first, Scene.Screen(trains));
        // Four presses from train 0 would pass the last index, and the assertion expects the menu
        // to stop at train 3.
        for (int i = 0; i < 4; i++)
        {
            trains.Right_pressed();
        }
        Assert.Equal("train 3 camera (30, 2, -5) coins 0 on: left lock unlock pricetag trains price 1000", Scene.Screen(trains));
        for (int i = 0; i < 4; i++)
        {
            trains.Left_pressed();
        }
        Assert.Equal(first, Scene.Screen(trains));
    }

    [Fact]
    public void BuyingTakesPriceAndStaysUnlockedOnReopening()
    {
        // 500 coins minus the 300 price of train 1 leaves 200, and the lock and price tag are
        // gone.
        string bought = "train 1 camera (10, 2, -5) coins 200 on: left right select trains price 300";
        TrainSelectionScript trains = Open(500);
        trains.Right_pressed();
        trains.unlockTrain();
        Assert.Equal(bought, Scene.Screen(trains));
        trains.gameObject.SetActive(false);
        trains.gameObject.SetActive(true);
        // After reopening, train 1 must still show as bought.
        trains.Right_pressed();
        Assert.Equal(bought, Scene.Screen(trains));
    }

    [Fact]
    public void TooFewCoinsOpensStoreAndKeepsBalance()
    {
        TrainSelectionScript trains = Open(100);
        trains.Right_pressed();
        trains.unlockTrain();
        // With 100 coins against a price of 300, the store menu is shown instead of a purchase.
        Assert.Equal("train 1 camera (10, 2, -5) coins 100 on: left right lock unlock pricetag store trains price 300", Scene.Screen(trains));
        // Both the unlock record and the balance must stay unchanged.
        Assert.Equal(0, PlayerPrefs.GetInt("unlockedTrain"));
        Assert.Equal(100, MyStorePlugin.instance.getTotalCoins());
    }
}
