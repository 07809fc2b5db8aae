/*
 * Keeps the player and HUD hidden while the "Alien Arena" scene loads in the background, then
 * switches to it. Start runs once. It looks up scene objects by name, marks the spawn counter as
 * at the boss and turns the minimap off. It also freezes and moves the player and hides the
 * player's sprite parts and the HUD text. Update starts the loading coroutine on its first frame
 * and pulses the loading text. The coroutine holds the new scene back, shows an ad if one is
 * ready, and lets the scene activate after three seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;

public class AlienFightLoader : MonoBehaviour {

    /// <summary>
    /// Set to true on the first Update before the coroutine starts, so LoadNewScene is started only
    /// once.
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

       


        // A kinematic body is not moved by physics, so the player stays at the position set below
        // while its camera follow and touch input are off.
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

        // Unlike the lookups around it, the Timer object and its Text are optional, and Start
        // carries on if either is absent.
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
            // Only alpha changes; Mathf.PingPong(Time.time, 1) climbs from 0 to 1 and back every
            // two seconds, so at Time.time = 1.3 the alpha is 0.7. On the first frame this also
            // runs, because loadScene was just set.
            loadingText.color = new Color(loadingText.color.r, loadingText.color.g, loadingText.color.b, Mathf.PingPong(Time.time, 1));
        }
    }           


    IEnumerator LoadNewScene()
    {

        AsyncOperation async = SceneManager.LoadSceneAsync("Alien Arena");
        // With activation off, loading goes on in the background but the current scene stays in
        // place until the flag is set back to true.
        async.allowSceneActivation = false;
        if (Advertisement.IsReady())
           Advertisement.Show();
        // The wait is a fixed three seconds, counted from the start of the load, and does not
        // depend on the ad.
        yield return new WaitForSeconds(3);

        async.allowSceneActivation = true;


    }
}
