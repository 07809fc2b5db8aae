/*
 * Plays an explosion sound when spawned and routes rocket damage, by tag, to the health component
 * of whatever enters its trigger. Ordinary enemies and minibosses get TakeRocketDamage on the
 * object that was hit. Bosses and their tagged parts get TakeBazookaDamage on an object looked up
 * by name or tag, so several tags can lead to the same boss.
 */
using UnityEngine;

public class ExplosiveDamage : MonoBehaviour
{
    AudioClip explosionSound;


    // Use this for initialization
    void Start()
    {
        // The clip is loaded from a Resources path at spawn and played once through this object's
        // own AudioSource.
        explosionSound = Resources.Load("Weapons/Sounds/DoodleRocketExplode") as AudioClip;
        GetComponent<AudioSource>().PlayOneShot(explosionSound);
    }

    /// <summary>
    /// Tags are tested in order and only the first match applies; a collider with none of these
    /// tags is ignored.
    /// </summary>
    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.gameObject.CompareTag("Enemy")) // if enemy collides with missle 
        {
            col.gameObject.GetComponent<EnemyHealth>().TakeRocketDamage(col.transform);
        }
        else if (col.gameObject.CompareTag("Gunner"))
        {
            col.gameObject.GetComponent<GunnerHealth>().TakeRocketDamage(col.transform);
        }
        else if (col.gameObject.CompareTag("Sniper"))
        {
            col.gameObject.GetComponent<SniperHealth>().TakeRocketDamage(col.transform);
        }
        else if (col.gameObject.CompareTag("Ninja"))
        {
            col.gameObject.GetComponent<NinjaHealth>().TakeRocketDamage(col.transform);
        }
        else if (col.gameObject.CompareTag("Jetpack"))
        {
            // Unlike the other enemy branches, this one passes the explosion's transform instead
            // of the hit collider's.
            col.gameObject.GetComponent<JetpackHealth>().TakeRocketDamage(transform);
        }
        else if (col.gameObject.CompareTag("GoonMiniBoss"))
        {
            col.gameObject.GetComponent<SmudgieGoonMinibossHealth>().TakeRocketDamage(col.transform);
        }
        else if (col.gameObject.CompareTag("NinjaMiniBoss"))
        {
            col.gameObject.GetComponent<NinjaMinibossHealth>().TakeRocketDamage(col.transform);
        }
        else if (col.gameObject.CompareTag("JetpackMiniBoss"))
        {
            col.gameObject.GetComponent<JetpackMinibossHealth>().TakeRocketDamage(col.transform);
        }
        else if (col.gameObject.CompareTag("GunnerMiniBoss"))
        {
            col.gameObject.GetComponent<GunnerMinibossHealth>().TakeRocketDamage(col.transform);
        }
        else if (col.gameObject.CompareTag("DinoGround"))
        {
            // DinoGround and Rex both damage the same DinoHealthScript on TrexBody; this branch
            // passes the explosion's transform, and the Rex branch passes the collider's.
            GameObject.Find("TrexBody").GetComponent<DinoHealthScript>().TakeBazookaDamage(transform);
        }
        else if (col.gameObject.CompareTag("PunkArm"))
        {
            // PunkArm and Boss1 both reach the Boss component on BossSoldier; the arm passes the
            // explosion's transform and Boss1 passes the collider's.
            GameObject.Find("BossSoldier").GetComponent<Boss>().TakeBazookaDamage(transform);
        }
        else if (col.gameObject.CompareTag("Boss1"))
        {
            GameObject.Find("BossSoldier").GetComponent<Boss>().TakeBazookaDamage(col.transform);
        }
        else if (col.gameObject.CompareTag("Boss2"))
        {
            GameObject.Find("Boss_Machine").GetComponent<MachineBoss>().TakeBazookaDamage(col.transform);
        }
        else if (col.gameObject.CompareTag("Rex"))
        {
            GameObject.Find("TrexBody").GetComponent<DinoHealthScript>().TakeBazookaDamage(col.transform);
        }
        else if (col.gameObject.CompareTag("Rdr"))
        {
            // FindWithTag returns one active object tagged Rdr, which may not be the collider that
            // was hit.
            GameObject.FindWithTag("Rdr").GetComponent<DinoRiderScript>().TakeBazookaDamage(col.transform);
        }
        else if (col.gameObject.CompareTag("Ship"))
        {
            GameObject.Find("ShipParent").GetComponent<ShipHealth>().TakeBazookaDamage(col.transform);
        }

        else if (col.gameObject.CompareTag("King"))
        {
            GameObject.Find("SmudgieKing").GetComponent<SmudgieKingTeleport>().TakeBazookaDamage(col.transform);
        }

    }
}
