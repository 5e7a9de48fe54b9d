/*
 * Builds a train selection menu from bare objects and prints its state, so the menu's behaviour
 * can be driven from the command line and from tests. Open makes the store, the shared handler and
 * the menu, fills every field, and activates the menu only as its last step. Screen reads those
 * objects back, through the static trainstuff and Menus_Script_Handler.msh, into one line of text.
 * Main passes the first argument as the coin balance, then calls each later argument as a public
 * method of TrainSelectionScript and prints the screen after every call.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Does the engine's part for the train selection menu: builds the scene, opens the menu and presses
/// its buttons by handler name, printing what the screen shows after each step.
/// </summary>
public static class Scene
{
    public static GameObject trainstuff;

    public static TrainSelectionScript Open(int coins)
    {
        MyStorePlugin store = new GameObject().AddComponent<MyStorePlugin>();
        // Prices are by train index, so train 0 costs nothing and train 3 costs 1000.
        store._vehiclePricesList = new[] { 0, 300, 600, 1000 };
        store.setTotalCoins(coins);
        Menus_Script_Handler handler = new GameObject().AddComponent<Menus_Script_Handler>();
        handler.lockImage = new GameObject();
        handler.selectButton = new GameObject();
        handler.unlockTrain_Button = new GameObject();
        handler.storeMenu = Hidden();
        // The menu starts inactive so that, in the stub, its components get Awake now and OnEnable
        // only from the SetActive(true) below, once every field is set.
        GameObject menu = Hidden();
        trainstuff = Hidden();
        menu.AddComponent<EnableTrainSelectionStuff>().Trainstuff = trainstuff;
        TrainSelectionScript trains = menu.AddComponent<TrainSelectionScript>();
        trains.camerapositions = new Transform[4];
        for (int i = 0; i < 4; i++)
        {
            trains.camerapositions[i] = new GameObject().transform;
            // Camera position i is (i*10, 2, -5), so train 2 gives (20, 2, -5).
            trains.camerapositions[i].position = new Vector3 { x = i * 10, y = 2, z = -5 };
        }
        trains.mainCamera = new GameObject();
        trains.leftbutton = new GameObject();
        trains.rightbutton = new GameObject();
        trains.totalCoins_Text = new GameObject().AddComponent<Text>();
        trains.coinsRequired = new GameObject().AddComponent<Text>();
        // The price text sits under a hidden parent, and Screen reports that parent as "pricetag".
        trains.coinsRequired.transform.parent = Hidden().transform;
        menu.SetActive(true);
        return trains;
    }

    static GameObject Hidden()
    {
        GameObject hidden = new GameObject();
        hidden.SetActive(false);
        return hidden;
    }

    public static string Screen(TrainSelectionScript trains)
    {
        // This is the handler whose Awake ran last, which is the one from the latest Open.
        Menus_Script_Handler msh = Menus_Script_Handler.msh;
        GameObject[] objects = { trains.leftbutton, trains.rightbutton, msh.lockImage, msh.selectButton, msh.unlockTrain_Button, trains.coinsRequired.transform.parent.gameObject, msh.storeMenu, trainstuff };
        string[] names = { "left", "right", "lock", "select", "unlock", "pricetag", "store", "trains" };
        string line = $"train {trains.CurrentTrainNumber} camera {trains.mainCamera.transform.position} coins {trains.totalCoins_Text.text} on:";
        for (int i = 0; i < objects.Length; i++)
        {
            // Only objects with their own active flag set are named, in array order, as in "on:
            // right select trains".
            line += objects[i].activeSelf ? " " + names[i] : "";
        }
        // The price is appended even when empty, giving a trailing "price ".
        return line + $" price {trains.coinsRequired.text}";
    }

    static void Main(string[] args)
    {
        TrainSelectionScript trains = Open(int.Parse(args[0]));
        Console.WriteLine(Screen(trains));
        for (int i = 1; i < args.Length; i++)
        {
            // An unknown name makes GetMethod return null and this call throw, and a method with
            // parameters fails because no arguments are passed.
            typeof(TrainSelectionScript).GetMethod(args[i]).Invoke(trains, null);
            Console.WriteLine(Screen(trains));
        }
    }
}
