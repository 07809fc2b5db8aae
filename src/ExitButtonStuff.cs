/*
 * Closes the graph submenu from a button press. It hides the menu found at Start, clears the map
 * system's pressed flag, re-enables the minimap camera and resets both shop-menu flags on the
 * touch controller.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class ExitButtonStuff : MonoBehaviour {
    GameObject graphSubMenu;

    // Use this for initialization
    void Start () {
        // The menu is found once here because GameObject.Find only locates active objects, and
        // this menu is later deactivated.
        graphSubMenu = GameObject.Find("GraphSubMenu");

        }

    public void ShopExitPress()
    {
        graphSubMenu.SetActive(false);
        GameObject.Find("KGFMapSystem").GetComponent<KGFMapSystem>().isPressed = false;
        GameObject.Find("camera_minimap").GetComponent<Camera>().enabled = true;
        GameObject.Find("CF-Complete-Physics-Platformer").GetComponent<TouchController>().didShopMenuCreate = false;
        GameObject.Find("CF-Complete-Physics-Platformer").GetComponent<TouchController>().isShopMenu = false; 
    }

}
