/*
 * Cross-fades the StreetsNight2TierBlock clips on the attached Animation as the Player-tagged
 * collider moves into, stays inside and leaves the trigger. The enter, stay and exit flags make
 * sure each clip is started once per transition.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class StreetsNight2Block : MonoBehaviour
{
    private bool stay;
    private bool enter;
    private bool exit;
    private Animation anima;
    private float timer;

    void Start()
    {
        anima = GetComponent<Animation>();
	}

    void OnTriggerStay2D(Collider2D col)
    {
        if (col.gameObject.CompareTag("Player") && !stay && timer == 0)
        {
            stay = true; enter = false; exit = false;
            anima.CrossFade("StreetsNight2TierBlockStay", 0.5f);
        }
    }

    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.gameObject.CompareTag("Player") && !enter)
        {
            stay = false; enter = true; exit = false;
            anima.CrossFade("StreetsNight2TierBlockIn", 0.5f);
            timer = 0.5f;
        }
    }

    void OnTriggerExit2D(Collider2D col)
    {
        if (col.gameObject.CompareTag("Player") && !exit)
        {
            stay = false; enter = false; exit = true;
            anima.CrossFade("StreetsNight2TierBlockOut", 0.5f);
        }
    }

    public void Stop() { exit = false; }

    void Update()
    {
        if (timer > 0) { timer -= Time.deltaTime; }
        if (timer < 0) { timer = 0; }

        // All flags are false at startup and after Stop, so the idle clip is requested each frame
        // from the first Update until a trigger callback sets a flag.
        if (!stay && !enter && !exit)
        {
            stay = false; enter = false; exit = false;
            anima.CrossFade("StreetsNight2TierBlockStayOut", 0.5f);
        }
    }
}
