/*
 * Hides the player and game HUD, then loads "Dino Arena" behind a pulsing loading text. Start runs
 * once and finds its objects by name. It sets the spawn counter's atBoss flag and switches off the
 * minimap camera and minimap GUI. It makes the player's body kinematic, disables its camera follow
 * and touch input, and moves it to (20, 100). It hides the player's sprites and the timer, round
 * and score texts. Update starts LoadNewScene once. That coroutine keeps scene activation off,
 * shows an ad when one is ready, waits three seconds and then activates the new scene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;

public class DinoFightLoader : MonoBehaviour {

    /// <summary>
    /// Guards Update so the coroutine is started on the first frame only; it is never reset.
    /// </summary>
    private bool loadScene;

    private GameObject player;
    private CameraFollowFinal cf;
    private KGFMapSystem minimap;
    private CameraFollowFinal cam;
    private TouchController touchController;

    private SpriteRenderer body;
    private SpriteRenderer arm;
    private SpriteRenderer eye;
    private SpriteRenderer hat;
    private SpriteRenderer lLeg;
    private SpriteRenderer rLeg;

    private Text timer;
    private Image tape;
    private Text round;

    private Text waveText;
    private Text scoreText;
    private Text scorePoints;
    private Text moneyText;
    private Text moneyPoints;

    private Camera minimapCamera;

    public GameObject sM;
    public SpawnCounter sC;

    private GameObject vend;


    [SerializeField]
    private Text loadingText;

    void Start() {
        sM = GameObject.Find("SpawnManager");
        sC = sM.GetComponent<SpawnCounter>();
        sC.atBoss = true;

        minimapCamera = GameObject.Find("camera_minimap").GetComponent<Camera>();
        minimapCamera.enabled = false;

        minimap = GameObject.Find("KGFMapSystem").GetComponent<KGFMapSystem>();
        minimap.itsDataModuleMinimap.itsGlobalSettings.itsHideGUI = true;

        

        player = GameObject.Find("MrDoodle");
        cf = player.GetComponentInChildren<CameraFollowFinal>();
        touchController = player.GetComponentInChildren<TouchController>();


        // Kinematic means physics no longer moves the player, so it stays at the position set a
        // few lines below.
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

        // The timer is the one lookup allowed to be missing; the other GameObject.Find calls here
        // expect their objects to exist.
        GameObject timerObject = GameObject.Find("Timer");
        if (timerObject != null)
        {
            timer = timerObject.GetComponent<Text>();
            if (timer != null)
                timer.enabled = false;
        }

        tape = GameObject.Find("Tape1").GetComponent<Image>();
        tape.enabled = false;

        round = GameObject.Find("Round").GetComponent<Text>();
        round.enabled = false;

        vend = GameObject.Find("VendingMachine");
        if (vend != null)
            vend.transform.position = new Vector3(50, 50);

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

    void Update()
    {
        if (!loadScene)
        {
            loadScene = true;
            loadingText.text = "Loading...";
            StartCoroutine(LoadNewScene());
        }

        if (loadScene)
        {
            // The alpha follows Mathf.PingPong(Time.time, 1): 0 at time 0, 1 at time 1, back to 0
            // at time 2. For example, 1.3 gives 0.7, while the colour channels keep their values.
            loadingText.color = new Color(loadingText.color.r, loadingText.color.g, loadingText.color.b, Mathf.PingPong(Time.time, 1));
        }
    }

    IEnumerator LoadNewScene()
    {

        AsyncOperation async = SceneManager.LoadSceneAsync("Dino Arena");
        // Holding activation lets the arena load during the ad and the delay without replacing the
        // current scene yet.
        async.allowSceneActivation = false;
        if (Advertisement.IsReady())
            Advertisement.Show();
        yield return new WaitForSeconds(3);

        // Once this is true, the finished load replaces the current scene with "Dino Arena".
        async.allowSceneActivation = true;


    }
}
