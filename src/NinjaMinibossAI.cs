using UnityEngine;

/// <summary>
/// The ninja miniboss's ground state. MinibossShurikenThrow reads grounded and throws harder from
/// the ground.
/// </summary>
public class NinjaMinibossAI : MonoBehaviour {

    public bool grounded;
}
