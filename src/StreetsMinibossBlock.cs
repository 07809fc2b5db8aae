/*
 * Switches clips on the trigger in the same way as the other block scripts, here with the
 * StreetsMinibossBlock clips. Entering plays In and arms a 0.5 second delay, staying plays Stay
 * once that delay has run out, and leaving plays Out.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class StreetsMinibossBlock : MonoBehaviour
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
            anima.CrossFade("StreetsMinibossBlockStay", 0.5f);
        }
    }

    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.gameObject.CompareTag("Player") && !enter)
        {
            stay = false; enter = true; exit = false;
            anima.CrossFade("StreetsMinibossBlockIn", 0.5f);
            timer = 0.5f;
        }
    }

    void OnTriggerExit2D(Collider2D col)
    {
        if (col.gameObject.CompareTag("Player") && !exit)
        {
            stay = false; enter = false; exit = true;
            anima.CrossFade("StreetsMinibossBlockOut", 0.5f);
        }
    }

    /// <summary>
    /// Clears the exit flag after a leave. With all three flags then false, Update cross-fades to
    /// the idle clip on every frame until the player enters again.
    /// </summary>
    public void Stop() { exit = false; }

    void Update()
    {
        if (timer > 0) { timer -= Time.deltaTime; }
        if (timer < 0) { timer = 0; }

        if (!stay && !enter && !exit)
        {
            stay = false; enter = false; exit = false;
            anima.CrossFade("StreetsMinibossBlockStayOut", 0.5f);
        }
    }
}
