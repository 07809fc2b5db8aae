/*
 * Throws ninja stars from the miniboss's arm at the player. Start caches the AI and health
 * components, the player, the star prefab and the throw sound. Throw fires only while the miniboss
 * is not ranged, not hit and has health above 5. Update clears the thrown flag every frame.
 */
using UnityEngine;

public class MinibossShurikenThrow : MonoBehaviour {


    GameObject target;
    public GameObject arm;
    private GameObject shuriken;
    private float ydistance;
    private float distance;
    int force = 500;
    int maxForce = 900;
    AudioClip throwStar;
    bool thrown;
    NinjaMinibossAI nA;
    NinjaMinibossHealth eh;

    public void Start()
    {
        nA = GetComponent<NinjaMinibossAI>();
        eh = GetComponent<NinjaMinibossHealth>();
        target = GameObject.FindGameObjectWithTag("Player");
        shuriken = Resources.Load("Ninja/NinjaMinibossStar") as GameObject;
        throwStar = Resources.Load("Ninja/Sounds/NinjaStarThrow") as AudioClip;
    }

    public void Update()
    {
        // Cleared every frame, so the !thrown test in Throw passes on every call.
        thrown = false;
    }

    public void Throw()
    {
        // Airborne throws push with force 500. Grounded throws take the else branch and push with
        // maxForce 900. At health 5 or below, neither branch fires.
        if (!thrown && !nA.grounded && !eh.ranged && !eh.hit && eh.health > 5)
        {
            GetComponent<AudioSource>().PlayOneShot(throwStar);
            var throwProduct = Instantiate(shuriken, arm.transform.position, arm.transform.rotation);
            // The vector points from the player to the star. The negative force sends the star
            // toward the player.
            Vector2 direction = throwProduct.GetComponent<Rigidbody2D>().transform.position - target.transform.position;
            throwProduct.GetComponent<Rigidbody2D>().AddForceAtPosition(direction.normalized * -force, transform.position);
            throwProduct.transform.eulerAngles = transform.eulerAngles;
            Destroy(throwProduct, 8f);
        }  else if (!thrown && nA.grounded && !eh.ranged && !eh.hit && eh.health > 5)
        {
            GetComponent<AudioSource>().PlayOneShot(throwStar);
            var throwProduct = Instantiate(shuriken, arm.transform.position, arm.transform.rotation);
            Vector2 direction = throwProduct.GetComponent<Rigidbody2D>().transform.position - target.transform.position;
            throwProduct.GetComponent<Rigidbody2D>().AddForceAtPosition(direction.normalized * -maxForce, transform.position);
            throwProduct.transform.eulerAngles = transform.eulerAngles;
            Destroy(throwProduct, 8f);
        }
    }
}
