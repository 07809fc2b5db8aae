/*
 * On click, finds the Continue component on GameManager and calls WipeAll, then ClickedNewGame, in
 * that order.
 */
using UnityEngine;

public class NewGameButton : MonoBehaviour {

    GameObject con;
    Continue c;

	public void Click()
    {
        con = GameObject.Find("GameManager");
        c = con.GetComponent<Continue>();
        c.WipeAll();
        c.ClickedNewGame();
    }
}
