// Replacement for the touch-input plug-in's controller: it carries the flags the scripts set; while
// it is disabled no press reaches CFInput.
using UnityEngine;

public class TouchController : MonoBehaviour
{
    public bool a;
    public bool b;
    public bool isShopMenu;
    public bool didShopMenuCreate;
}
