using UnityEngine;

/// <summary>
/// Holds the objects the menus share: the train lock image, the select and unlock buttons, and the store menu.
/// </summary>
public class Menus_Script_Handler : MonoBehaviour
{
    public static Menus_Script_Handler msh;
    public GameObject lockImage;
    public GameObject selectButton;
    public GameObject unlockTrain_Button;
    public GameObject storeMenu;

    void Awake()
    {
        msh = this;
    }

    public void LoadStore()
    {
        storeMenu.SetActive(true);
    }
}
