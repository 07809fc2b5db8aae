using UnityEngine;

/// <summary>
/// The ship's spawn state on "Ship". tSpawning is true while the spawn animation plays, which
/// holds ShipFightSettings and ShipFireA back; the animation's end event calls SpawnStop.
/// </summary>
public class SpaceShip : MonoBehaviour
{
    // Set in the field rather than in Start, so an end event that comes before Start is not undone.
    public bool tSpawning = true;

    // Spawn variables on stop (activated by animation event), as Boss.SpawnStop
    public void SpawnStop()
    {
        tSpawning = false;
    }
}
