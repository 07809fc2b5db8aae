/*
 * Works like the street block scripts with the StreetsStarter clips. It adds a second countdown,
 * sTimer, which starts at half a second and blocks the entry clip until it has run out.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class StreetsStarter : MonoBehaviour
{
    private bool stay;
    private bool enter;
    private bool exit;
    private Animation anima;
    private float timer;
	/// <summary>
	/// Entries during this first half second are ignored. A player already inside then passes the
	/// stay check while timer is still 0 and gets the stay clip at once, without the in clip.
	/// </summary>
	private float sTimer = 0.5f;

    void Start()
    {
        anima = GetComponent<Animation>();
	}

    void OnTriggerStay2D(Collider2D col)
    {
        if (col.gameObject.CompareTag("Player") && !stay && timer == 0)
        {
            stay = true; enter = false; exit = false;
            anima.CrossFade("StreetsStarterStay", 0.5f);
        }
    }

    void OnTriggerEnter2D(Collider2D col)
    {
        // sTimer == 0 depends on the clamp in Update, just as timer does for the stay check.
        if (col.gameObject.CompareTag("Player") && !enter && sTimer == 0)
        {
            stay = false; enter = true; exit = false;
            anima.CrossFade("StreetsStarterIn", 0.5f);
            timer = 0.5f;
        }
    }

    void OnTriggerExit2D(Collider2D col)
    {
        if (col.gameObject.CompareTag("Player") && !exit)
        {
            stay = false; enter = false; exit = true;
            anima.CrossFade("StreetsStarterOut", 0.5f);
        }
    }

    public void Stop() { exit = false; }

    void Update()
    {
        if (timer > 0) { timer -= Time.deltaTime; }
        if (timer < 0) { timer = 0; }
        if (sTimer > 0) { sTimer -= Time.deltaTime; }
        if (sTimer < 0) { sTimer = 0; }

        if (!stay && !enter && !exit)
        {
            stay = false; enter = false; exit = false;
            anima.CrossFade("StreetsStarterStayOut", 0.5f);
        }
    }
}
