/*
 * Sets up the boss scene when it loads. Start silences the opening song if it exists, clears the
 * spawn counter's atBoss flag, moves the vending machine, and shows the minimap. It places the
 * player at (0, 2) and turns its physics, camera follow, touch input and body sprites back on,
 * then enables the HUD texts and the tape image. Finally it reads the GameManager's Continue
 * component to restore a round or level save, or to wipe saved data for a new run. Every lookup
 * except the song assumes an object with that exact name exists.
 */
using UnityEngine;
using UnityEngine.UI;

public class BossSpawns : MonoBehaviour
{
    GameObject player;

    CameraFollowFinal cf;
    KGFMapSystem minimap;
    CameraFollowFinal cam;
    TouchController touchController;

    SpriteRenderer body;
    SpriteRenderer arm;
    SpriteRenderer eye;
    SpriteRenderer hat;
    SpriteRenderer lLeg;
    SpriteRenderer rLeg;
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

    /// <summary>
    /// Both are assigned in Start from the object named SpawnManager, so any value set in the
    /// Inspector is replaced.
    /// </summary>
    public GameObject sM;
    public SpawnCounter sC;
    GameObject song;

    void Start()
    {
        song = GameObject.Find("OpeningSceneSong");
        // The song is the only looked-up object checked for null, so the scene still starts when
        // it is absent.
        if (song != null)
        {
            song.GetComponent<AudioSource>().enabled = false;
        }
        
        sM = GameObject.Find("SpawnManager");
        sC = sM.GetComponent<SpawnCounter>();
        sC.atBoss = false;

        vend = GameObject.Find("VendingMachine");
        // The constructor sets z to 0, so the machine sits on the 2D plane.
        vend.transform.position = new Vector3(6.36f, 2.45f);

        minimapCamera = GameObject.Find("camera_minimap").GetComponent<Camera>();
        minimapCamera.enabled = true;
        minimap = GameObject.Find("KGFMapSystem").GetComponent<KGFMapSystem>();
        // Clearing itsHideGUI makes the minimap draw its interface again alongside the enabled
        // minimap camera.
        minimap.itsDataModuleMinimap.itsGlobalSettings.itsHideGUI = false;

        player = GameObject.Find("MrDoodle");
        player.transform.position = new Vector3(0, 2);
        cf = player.GetComponentInChildren<CameraFollowFinal>();
        touchController = player.GetComponentInChildren<TouchController>();
        // With kinematic mode off, gravity and forces move the player's body again.
        player.GetComponent<Rigidbody2D>().isKinematic = false;
        cf.enabled = true;
        touchController.enabled = true;

        body = GameObject.Find("M_Body").GetComponent<SpriteRenderer>();
        body.enabled = true;
        arm = GameObject.Find("M_Arm").GetComponent<SpriteRenderer>();
        arm.enabled = true;
        eye = GameObject.Find("eye2").GetComponent<SpriteRenderer>();
        eye.enabled = true;
        hat = GameObject.Find("M_hat").GetComponent<SpriteRenderer>();
        hat.enabled = true;
        lLeg = GameObject.Find("M_Lleg").GetComponent<SpriteRenderer>();
        lLeg.enabled = true;
        rLeg = GameObject.Find("M_Rleg").GetComponent<SpriteRenderer>();
        rLeg.enabled = true;

        timer = GameObject.Find("Timer").GetComponent<Text>();
        timer.enabled = true;
        tape = GameObject.Find("Tape1").GetComponent<Image>();
        tape.enabled = true;
        round = GameObject.Find("Round").GetComponent<Text>();
        round.enabled = true;
        waveText = GameObject.Find("WaveText").GetComponent<Text>();
        waveText.enabled = true;
        scoreText = GameObject.Find("ScoreText").GetComponent<Text>();
        scoreText.enabled = true;
        scorePoints = GameObject.Find("ScorePoints").GetComponent<Text>();
        scorePoints.enabled = true;
        moneyText = GameObject.Find("MoneyText").GetComponent<Text>();
        moneyText.enabled = true;
        moneyPoints = GameObject.Find("MoneyPoints").GetComponent<Text>();
        moneyPoints.enabled = true;

        // A level entered without a continue starts a new run; decided before the restores below
        // clear their flags, so a continue keeps its save.
        bool newRun = GameObject.Find("GameManager").GetComponent<Continue>().continuingRound == false && GameObject.Find("GameManager").GetComponent<Continue>().continuingLevel == false;

        // If both continue flags are set, both restores run; the level restore runs second, so its
        // weapons and numbers are the ones left applied.
        if (GameObject.Find("GameManager").GetComponent<Continue>().continuingRound == true)//comes into boss after skipping round
        {
            GameObject.Find("GameManager").GetComponent<Continue>().RoundApplyWeapons();//apply saved current weapons
            GameObject.Find("GameManager").GetComponent<Continue>().RoundApplyNumbers();//apply numbers of everything
            GameObject.Find("GameManager").GetComponent<Continue>().continuingRound = false;//stop continuing to keep numbers
        }

        if (GameObject.Find("GameManager").GetComponent<Continue>().continuingLevel == true)//comes into boss when continuing level
        {
            GameObject.Find("GameManager").GetComponent<Continue>().LevelApplyWeapons();//apply saved current weapons
            GameObject.Find("GameManager").GetComponent<Continue>().LevelApplyNumbers();//apply numbers of everything
            GameObject.Find("GameManager").GetComponent<Continue>().continuingLevel = false;//stop continuing to keep numbers
        }

        // Only a run with neither flag set gets here. It wipes every saved value through Continue
        // and resets the DeathPenalty preference to 0.
        if (newRun)
        {
            GameObject.Find("GameManager").GetComponent<Continue>().WipeAll();
            PlayerPrefs.SetInt("DeathPenalty", 0);
        }
    }
}
