/*
 * Shows a loading screen for about three seconds, then switches to the LevelGen4 scene. If an
 * active MrDoodle player exists, Start freezes it, moves it away and turns off its sprite parts,
 * the minimap and the HUD texts. Update keeps the minimap off, starts LoadNewScene on its first
 * call and fades the loading text in and out. The only state shared between these methods is the
 * loadScene flag and the references that Start fills.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class LevelGen4Loader: MonoBehaviour
{
    /// <summary>
    /// Guards the one-time coroutine start in Update. Because it is true from the first frame on,
    /// the alpha pulse runs every frame after that.
    /// </summary>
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

    void Start()
    {
        if (GameObject.Find("MrDoodle") != null)
        {
            // The minimap is hidden here once, and then again on every frame by Update.
            minimapCamera = GameObject.Find("camera_minimap").GetComponent<Camera>();
            minimapCamera.enabled = false;
            minimap = GameObject.Find("KGFMapSystem").GetComponent<KGFMapSystem>();
            minimap.itsDataModuleMinimap.itsGlobalSettings.itsHideGUI = true;
            player = GameObject.Find("MrDoodle");
            //Make sure that the player is using the iN idle to give an illusion that they are in the menu
            GameObject.Find("MrDoodle").GetComponent<Animator>().SetBool("iN", false);
            cf = player.GetComponentInChildren<CameraFollowFinal>();
            touchController = player.GetComponentInChildren<TouchController>();
            // Physics is made kinematic before input and camera follow are disabled and the player
            // is moved to (20, 100), so the player does not fall from that spot.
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
            // These four HUD elements are optional as a group, and all four are looked up only
            // when a Timer object is active.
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
            // The vending machine is not required. If it is present it is moved to (50, 50) rather
            // than disabled.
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
    /// The minimap found with the player at Start is re-hidden each frame for as long as it exists.
    /// </summary>
    void Update()
    {
        if (minimapCamera != null)
        {
            minimapCamera.enabled = false;
            minimap.itsDataModuleMinimap.itsGlobalSettings.itsHideGUI = true;
        }
        if (!loadScene)
        {
            loadScene = true;
            loadingText.text = "Loading...";
            StartCoroutine(LoadNewScene());
        }
        if (loadScene)
        {
            // Alpha follows Mathf.PingPong(Time.time, 1). At 1.8 s it is 0.2, so the text fades in
            // and out with a two-second cycle.
            loadingText.color = new Color(loadingText.color.r, loadingText.color.g, loadingText.color.b, Mathf.PingPong(Time.time, 1));
        }
    }

    IEnumerator LoadNewScene()
    {
        if (GameObject.Find("OpeningSceneSong") != null)
        {
            Destroy(GameObject.Find("OpeningSceneSong"));
        }
        AsyncOperation async = SceneManager.LoadSceneAsync("LevelGen4");
        async.allowSceneActivation = false;
        // WaitForSeconds counts scaled time. If loading finishes early the scene waits, and if it
        // finishes late the scene activates as soon as loading completes.
        yield return new WaitForSeconds(3);
        async.allowSceneActivation = true;
    }
}
