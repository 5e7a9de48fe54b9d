/*
 * Drives a train picker in which buttons step an index from 0 to 3, tween the camera between
 * stored positions, save the choice to PlayerPrefs and toggle the lock, select and unlock controls
 * shared through Menus_Script_Handler.msh. Enabling resets the index to 0 and reloads coins and
 * the unlock level, while unlockTrain spends coins held by MyStorePlugin.instance or opens the
 * store when they fall short.
 */
using UnityEngine;
using UnityEngine.UI;

public class TrainSelectionScript : MonoBehaviour
{
    /// <summary>
    /// Needs at least four entries, one camera spot for each train index from 0 to 3.
    /// </summary>
    public Transform[] camerapositions;
    public GameObject mainCamera;
    public int CurrentTrainNumber;
    public GameObject leftbutton;
    public GameObject rightbutton;
    public int unlockedTrain;
    public int totalEarned_Coins;
    public Text totalCoins_Text;
    public Text coinsRequired;

    void OnEnable()
    {
        totalEarned_Coins = MyStorePlugin.instance.getTotalCoins();
        totalCoins_Text.text = totalEarned_Coins.ToString();

        // An absent key reads as 0, so train 0 starts unlocked.
        unlockedTrain = PlayerPrefs.GetInt("unlockedTrain");
        // Because the index always starts at 0, only the lower branches below apply here: right
        // arrow shown, left arrow hidden and camera snapped without a tween.
        CurrentTrainNumber = 0;
        if (CurrentTrainNumber == 3)
        {
            
            rightbutton.SetActive(false);
        }
        else if (CurrentTrainNumber < 3)
        {
            rightbutton.SetActive(true);
        }

        if (CurrentTrainNumber == 0)
        {
            leftbutton.SetActive(false);
            mainCamera.transform.position = camerapositions[0].position;
            coinsRequired.transform.parent.gameObject.SetActive(false);
            Menus_Script_Handler.msh.lockImage.SetActive(false);
            Menus_Script_Handler.msh.selectButton.SetActive(true);
            Menus_Script_Handler.msh.unlockTrain_Button.SetActive(false);
        }
        else if (CurrentTrainNumber > 0)
        {
            leftbutton.SetActive(true);
        }

       
    }

    void Start()
    {
        
    }
    public void unlockLock_Check()
    {

        // Unlocking is a threshold: with unlockedTrain 1, trains 0 and 1 show the select button
        // while train 2 shows the lock and its coin price.
        if (unlockedTrain >= CurrentTrainNumber)
        {
         
            Menus_Script_Handler.msh.lockImage.SetActive(false);
            Menus_Script_Handler.msh.selectButton.SetActive(true);
            Menus_Script_Handler.msh.unlockTrain_Button.SetActive(false);
            coinsRequired.transform.parent.gameObject.SetActive(false);
        }
        else
        {
            Menus_Script_Handler.msh.lockImage.SetActive(true);
            Menus_Script_Handler.msh.selectButton.SetActive(false);
            Menus_Script_Handler.msh.unlockTrain_Button.SetActive(true);
            coinsRequired.transform.parent.gameObject.SetActive(true);
            coinsRequired.text = MyStorePlugin.instance.getPriceofVehicleInCoins(CurrentTrainNumber).ToString();
        }
    }
    public void unlockTrain()
    {
        if (MyStorePlugin.instance.getTotalCoins() >= MyStorePlugin.instance._vehiclePricesList[CurrentTrainNumber])
        {
            // Storing the current index as the level unlocks it and every lower index at once.
            PlayerPrefs.SetInt("unlockedTrain", CurrentTrainNumber);
            unlockedTrain = PlayerPrefs.GetInt("unlockedTrain");
            unlockLock_Check();
            print(totalEarned_Coins -  MyStorePlugin.instance.getPriceofVehicleInCoins(CurrentTrainNumber));
            // Subtracts from the cached totalEarned_Coins, so 500 held and a 300 price store 200,
            // after which the label is reread from the plugin.
            MyStorePlugin.instance.setTotalCoins(totalEarned_Coins - MyStorePlugin.instance.getPriceofVehicleInCoins(CurrentTrainNumber));
            totalEarned_Coins = MyStorePlugin.instance.getTotalCoins();
            totalCoins_Text.text = totalEarned_Coins.ToString();
        }
        else
        {
            Menus_Script_Handler.msh.LoadStore();
        }

    }
    public void Right_pressed()
    {
        if (CurrentTrainNumber >= 0 && CurrentTrainNumber < 3)
        {
            // The camera tween targets the next slot and lasts 2 seconds, and the index changes
            // immediately rather than when the move ends.
            iTween.MoveTo(mainCamera , camerapositions[CurrentTrainNumber+1].position,2);
            CurrentTrainNumber++;
        }
        // Saved even when the index did not move or the train is locked.
        PlayerPrefs.SetInt("Selected_Train", CurrentTrainNumber);
        if(CurrentTrainNumber ==3)
        {
           
            rightbutton.SetActive(false);
        }
        else if(CurrentTrainNumber<3)
        {
            rightbutton.SetActive(true);
        }

        if (CurrentTrainNumber == 0)
        {
            leftbutton.SetActive(false);
        }
        else if (CurrentTrainNumber > 0)
        {
            leftbutton.SetActive(true);
        }

        unlockLock_Check();
    }
    public void Left_pressed()
    {
        if (CurrentTrainNumber > 0 && CurrentTrainNumber <= 3)
        {
            // Mirror of Right_pressed: tween to the previous slot, then decrement, never going
            // below 0.
            iTween.MoveTo(mainCamera, camerapositions[CurrentTrainNumber - 1].position, 2); 
            CurrentTrainNumber--;
        }
        PlayerPrefs.SetInt("Selected_Train", CurrentTrainNumber);
        if (CurrentTrainNumber == 3)
        {
        
            rightbutton.SetActive(false);
        }
        else if (CurrentTrainNumber < 3)
        {
            rightbutton.SetActive(true);
        }

        if (CurrentTrainNumber == 0)
        {
            leftbutton.SetActive(false);
        }
        else if (CurrentTrainNumber>0)
        {
            leftbutton.SetActive(true);
        }
        unlockLock_Check();

    }
}
