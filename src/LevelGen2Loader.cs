using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Loading screen for "LevelGen2". It hides the player, the minimap and the game HUD left in the
/// scene, removes the menu music, pulses "Loading..." and activates the level after three seconds.
/// </summary>
public class LevelGen2Loader: MonoBehaviour
{
    bool loadScene = false;
    GameObject player;
    CameraFollowFinal cf;
    KGFMapSystem minimap;
    CameraFollowFinal cam;
    TouchController touchController;
    SpriteRenderer body, arm, eye, hat, lLeg, rLeg;
    Text timer;
    Image tape;
    Text round;
    Text waveText;
    Text scoreText;
    Text scorePoints;
    Text moneyText;
    Text moneyPoints;
    Camera minimapCamera;
    GameObject vend;
    Text tText;
    Image ready;
    Text rText;

    // Loading screen text 
    [SerializeField] Text loadingText;

    /// <summary>
    /// Runs once, before the first Update, so everything is hidden before the coroutine starts. All
    /// lookups use GameObject.Find, which only returns active objects by exact name. Renaming or
    /// deactivating any of them beforehand breaks this.
    /// </summary>
    void Start()
    {
        // Nothing is hidden when the player object is absent. Every lookup inside this block
        // assumes the player's scene objects exist together.
        if (GameObject.Find("MrDoodle") != null)
        {
            minimapCamera = GameObject.Find("camera_minimap").GetComponent<Camera>();
            minimap = GameObject.Find("KGFMapSystem").GetComponent<KGFMapSystem>();
            player = GameObject.Find("MrDoodle");
            //Make sure that the player is using the iN idle to give an illusion that they are in the menu
            GameObject.Find("MrDoodle").GetComponent<Animator>().SetBool("iN", false);
            cf = player.GetComponentInChildren<CameraFollowFinal>();
            touchController = player.GetComponentInChildren<TouchController>();
            // Kinematic stops physics from moving the body while it is parked and hidden.
            player.GetComponent<Rigidbody2D>().isKinematic = true;
            cf.enabled = false;
            touchController.enabled = false;
            player.transform.position = new Vector3(20, 100);
            body = GameObject.Find("M_Body").GetComponent<SpriteRenderer>();
            body.enabled = false;
            arm = GameObject.Find("M_Arm").GetComponent<SpriteRenderer>();
            arm.enabled = false;
            eye = GameObject.Find("eye2").GetComponent<SpriteRenderer>();
            eye.enabled = false;
            hat = GameObject.Find("M_hat").GetComponent<SpriteRenderer>();
            hat.enabled = false;
            lLeg = GameObject.Find("M_Lleg").GetComponent<SpriteRenderer>();
            lLeg.enabled = false;
            rLeg = GameObject.Find("M_Rleg").GetComponent<SpriteRenderer>();
            rLeg.enabled = false;
            // "Timer", "tText", "ReadyUp" and "rText" are only looked up together, keyed on
            // "Timer" being present.
            if (GameObject.Find("Timer") != null)
            {
                timer = GameObject.Find("Timer").GetComponent<Text>();
                timer.enabled = false;
                tText = GameObject.Find("tText").GetComponent<Text>();
                tText.enabled = false;
                ready = GameObject.Find("ReadyUp").GetComponent<Image>();
                ready.enabled = false;
                rText = GameObject.Find("rText").GetComponent<Text>();
                rText.enabled = false;
            }
            vend = GameObject.Find("VendingMachine");
            // The vending machine is optional, so a missing one is skipped rather than
            // dereferenced.
            if (vend != null)
            {
                vend.transform.position = new Vector3(50, 50);
            }
            tape = GameObject.Find("Tape1").GetComponent<Image>();
            tape.enabled = false;
            round = GameObject.Find("Round").GetComponent<Text>();
            round.enabled = false;
            waveText = GameObject.Find("WaveText").GetComponent<Text>();
            waveText.enabled = false;
            scoreText = GameObject.Find("ScoreText").GetComponent<Text>();
            scoreText.enabled = false;
            scorePoints = GameObject.Find("ScorePoints").GetComponent<Text>();
            scorePoints.enabled = false;
            moneyText = GameObject.Find("MoneyText").GetComponent<Text>();
            moneyText.enabled = false;
            moneyPoints = GameObject.Find("MoneyPoints").GetComponent<Text>();
            moneyPoints.enabled = false;
        }
    }

    /// <summary>
    /// Runs every frame. The minimap found with the player at Start is switched off again each
    /// frame for as long as it exists, so it stays hidden even if something turns it back on.
    /// </summary>
    void Update()
    {
        if (minimapCamera != null)
        {
            minimapCamera.enabled = false;
            minimap.itsDataModuleMinimap.itsGlobalSettings.itsHideGUI = true;
        }
        //Then call the coroutine to make sure that all the heavy loading stuff doesnt slow down the game.
        if (!loadScene)
        {
            loadScene = true;
            loadingText.text = "Loading...";
            StartCoroutine(LoadNewScene());
        }
        //Shows loading text
        if (loadScene)
        {
            // Only alpha changes. PingPong over Time.time takes it 0 to 1 to 0 every 2 seconds,
            // e.g. Time.time 1.5 gives alpha 0.5.
            loadingText.color = new Color(loadingText.color.r, loadingText.color.g, loadingText.color.b, Mathf.PingPong(Time.time, 1));
        }
    }

    /// <summary>
    /// Activation is held back so the level can load in the background while the text pulses. When
    /// it activates, the new scene replaces this one and this object goes with it.
    /// </summary>
    IEnumerator LoadNewScene()
    {
        //Destroys the music object.
        if (GameObject.Find("OpeningSceneSong") != null)
        {
            Destroy(GameObject.Find("OpeningSceneSong"));
        }

        //Starts async loading of the LevelGen2
        AsyncOperation async = SceneManager.LoadSceneAsync("LevelGen2");
        // With activation held, the load stops short of switching scenes until the flag is set
        // true.
        async.allowSceneActivation = false;

        //Freezes the action for 3 seconds before activating the scene, for the illusion of loading
        yield return new WaitForSeconds(3);

        //Activates the scene
        async.allowSceneActivation = true;
    }
}
