/*
 * Drives the attached Animation from this object's 2D trigger. A Player-tagged collider entering,
 * remaining in and leaving the trigger cross-fades to an in, stay or out clip, and the three flags
 * make each callback start its clip only once per change. Update counts the entry delay down and
 * fades to the idle clip while no flag is set.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class StreetsBlock : MonoBehaviour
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
            anima.CrossFade("StreetsBlockStay", 0.5f);
        }
    }

    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.gameObject.CompareTag("Player") && !enter)
        {
            stay = false; enter = true; exit = false;
            anima.CrossFade("StreetsBlockIn", 0.5f);
            timer = 0.5f;
        }
    }

    void OnTriggerExit2D(Collider2D col)
    {
        if (col.gameObject.CompareTag("Player") && !exit)
        {
            stay = false; enter = false; exit = true;
            anima.CrossFade("StreetsBlockOut", 0.5f);
        }
    }

    public void Stop() { exit = false; }

    void Update()
    {
        if (timer > 0) { timer -= Time.deltaTime; }
        // Clamping to exactly 0 is what lets the stay check's timer == 0 succeed. Entry sets 0.5,
        // so the stay clip waits about half a second.
        if (timer < 0) { timer = 0; }

        if (!stay && !enter && !exit)
        {
            stay = false; enter = false; exit = false;
            anima.CrossFade("StreetsBlockStayOut", 0.5f);
        }
    }
}
