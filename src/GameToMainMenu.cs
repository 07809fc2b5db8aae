/*
 * Resets Time.timeScale to 1, destroys the listed manager, HUD, player, minimap and music objects
 * by name, then loads "Opening Scene" synchronously.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class GameToMainMenu : MonoBehaviour {

	
	void Start () {
        Time.timeScale = 1;
        Destroy(GameObject.Find("SpawnManager"));
        Destroy(GameObject.Find("PlayGui"));
        Destroy(GameObject.Find("VendingMachine"));
        Destroy(GameObject.Find("KGFMapSystem"));
        Destroy(GameObject.Find("healthwathcer"));
        Destroy(GameObject.Find("OpeningSceneSong"));
        Destroy(GameObject.Find("MrDoodle"));
        Destroy(GameObject.Find("GameManager"));
        SceneManager.LoadScene("Opening Scene");
    }
}
