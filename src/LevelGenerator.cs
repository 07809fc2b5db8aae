/*
 * Builds a small level when the scene starts. It spawns a starter block at the object named
 * Starter, puts one randomly chosen small block on each side of it, and caps each side with a wall
 * piece. Each piece is spawned first and then shifted by the gap between two child anchors, so
 * that its anchor lands on the anchor of the piece it joins. BuildLeft must run before BuildRight,
 * because BuildRight depends on the list and index that BuildLeft leaves behind. Each wall call
 * needs its side block to exist already.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System.Linq;

public class LevelGenerator : MonoBehaviour 
{
	private List<GameObject> LevelBlocks;
	private GameObject starterBlocks;
	private GameObject wallLeft;
	private GameObject wallRight;
	private GameObject starter;
	private GameObject homeBlock;
	public GameObject leftBlock;
	public GameObject rightBlock;
	private GameObject leftBlockOne;
	private GameObject rightBlockOne;
	private GameObject levelChosen;
	/// <summary>
	/// Set by BuildLeft. BuildRight reuses it as the exclusive upper bound of its own random draw.
	/// </summary>
	private int levelIndex;

	void Start () 
	{
		starterBlocks = Resources.Load("LevelPrefabs/Starter/FieldStarter") as GameObject;
		starter = GameObject.Find ("Starter");
		// GameObject.Find returns null if no object is named Starter, and the next access would
		// then throw. The home block is the anchor that every other piece lines up against.
		homeBlock = Instantiate (starterBlocks, starter.transform.position, Quaternion.identity);
	
		LevelBlocks = new List<GameObject> ()
        {
			Resources.Load("LevelPrefabs/Small/ApocSmall"	            ) as GameObject,
            Resources.Load("LevelPrefabs/Small/BoardwalkSmall") as GameObject,
            Resources.Load("LevelPrefabs/Small/DesertSmall") as GameObject,
			Resources.Load("LevelPrefabs/Small/FieldsSmall"	            ) as GameObject,
            Resources.Load("LevelPrefabs/Small/SkylineSmall") as GameObject
        };

		wallLeft = Resources.Load("LevelPrefabs/Starter/BigAsWallLeft") as GameObject;
		wallRight = Resources.Load("LevelPrefabs/Starter/BigAsWallRight") as GameObject;

		BuildLeft ();
		BuildRight ();
		BuildRightBlockOne ();
		BuildLeftBlockOne ();
	}

	void BuildLeft()
	{
		// Integer Random.Range excludes its upper bound, so with five prefabs this gives 0 to 4.
		// The pick is removed from the list so BuildRight cannot choose the same prefab again.
		levelIndex = Random.Range (0, LevelBlocks.Count);
		levelChosen = LevelBlocks [levelIndex];
		LevelBlocks.RemoveAt (levelIndex);
		leftBlock = Instantiate (levelChosen, homeBlock.transform.GetChild (1).transform.position, Quaternion.identity);
		// The spawn at home's child 1 is only a starting spot. Subtracting v3 moves the block so
		// its child 1 lands on home's child 0. For example, if the new child 1 is at x=3 and
		// home's child 0 is at x=-5, then v3.x is 8 and the shift puts child 1 at -5.
		Vector3 v3 = leftBlock.transform.GetChild (1).transform.position - homeBlock.transform.GetChild (0).transform.position;
		leftBlock.transform.position -= v3;
	}

	void BuildRight()
	{
		// Picks only from entries that came before the removed one in the shortened list, so this
		// block always differs from the left one. When levelIndex is 0 the range is empty, and
		// Unity's Random.Range then returns 0.
		rightBlock = Instantiate (LevelBlocks [Random.Range (0, levelIndex)], homeBlock.transform.GetChild (1).transform.position, Quaternion.identity);
		// This is the mirror of BuildLeft: the new block's child 0 is moved onto home's child 1.
		Vector3 v3 = homeBlock.transform.GetChild (1).transform.position - rightBlock.transform.GetChild (0).transform.position;
		rightBlock.transform.position += v3;
	}

	void BuildRightBlockOne()
	{
		// Snaps the right wall's child 0 onto the right block's child 1, which extends the chain
		// one step further out.
		rightBlockOne = Instantiate (wallRight, rightBlock.transform.GetChild (1).transform.position, Quaternion.identity);
		Vector3 v3 = rightBlock.transform.GetChild (1).transform.position - rightBlockOne.transform.GetChild (0).transform.position;
		rightBlockOne.transform.position += v3;
	}

	void BuildLeftBlockOne()
	{
		// Snaps the left wall's child 1 onto the left block's child 0, so the wall closes off the
		// far end of the left side.
		leftBlockOne = Instantiate (wallLeft, leftBlock.transform.GetChild (1).transform.position, Quaternion.identity);
		Vector3 v3 = leftBlockOne.transform.GetChild (1).transform.position - leftBlock.transform.GetChild (0).transform.position;
		leftBlockOne.transform.position -= v3;
	}
}
