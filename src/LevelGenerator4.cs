/*
 * Builds a level from massive blocks around the castle starter. It spawns the starter at the
 * object named Starter, places one random massive block on each side, and caps each side with a
 * wall. Each new piece is spawned and then translated so that one of its child anchors meets an
 * anchor of the piece it extends. BuildLeft has to run before BuildRight, since the right draw is
 * limited by the left pick and the list that pick shrank. The wall calls rely on the side blocks
 * already being placed.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System.Linq;

public class LevelGenerator4 : MonoBehaviour 
{
	private List<GameObject> LevelBlocks5;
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
	/// Index of the left massive block's prefab, shared with BuildRight as its draw limit.
	/// </summary>
	private int levelIndex;

	void Start () 
	{
		starterBlocks = Resources.Load("LevelPrefabs/Starter/CastleStarter") as GameObject;
		starter = GameObject.Find ("Starter");
		// Resources.Load returns null for a path that does not exist, and the cast keeps it null,
		// so Instantiate would then fail here.
		homeBlock = Instantiate (starterBlocks, starter.transform.position, Quaternion.identity);
	
		LevelBlocks5 = new List<GameObject> ()
		{
			Resources.Load("LevelPrefabs/Massive/ApocMassive"	            ) as GameObject,
			Resources.Load("LevelPrefabs/Massive/CastleMassive1"	            ) as GameObject,
			Resources.Load("LevelPrefabs/Massive/FieldsMassive1"	            ) as GameObject,
			Resources.Load("LevelPrefabs/Massive/FieldsMassive2"	            ) as GameObject,
			Resources.Load("LevelPrefabs/Massive/SkylineMassive"	            ) as GameObject,
			Resources.Load("LevelPrefabs/Massive/StreetsMassive"	            ) as GameObject                            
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
		// Chooses one of the six massive prefabs (0 to 5) and removes it from the list, so the two
		// sides never share a prefab.
		levelIndex = Random.Range (0, LevelBlocks5.Count);
		levelChosen = LevelBlocks5 [levelIndex];
		LevelBlocks5.RemoveAt (levelIndex);
		leftBlock = Instantiate (levelChosen, homeBlock.transform.GetChild (1).transform.position, Quaternion.identity);
		// The offset between the block's child 1 and home's child 0 is subtracted, so those two
		// points end up at the same spot.
		Vector3 v3 = leftBlock.transform.GetChild (1).transform.position - homeBlock.transform.GetChild (0).transform.position;
		leftBlock.transform.position -= v3;
	}

	void BuildRight()
	{
		// Only entries in front of the removed prefab can be chosen here. For example, after
		// picking index 4 on the left, this draws 0 to 3.
		rightBlock = Instantiate (LevelBlocks5 [Random.Range (0, levelIndex)], homeBlock.transform.GetChild (1).transform.position, Quaternion.identity);
		// Adding this offset puts the right block's child 0 exactly on home's child 1.
		Vector3 v3 = homeBlock.transform.GetChild (1).transform.position - rightBlock.transform.GetChild (0).transform.position;
		rightBlock.transform.position += v3;
	}

	void BuildRightBlockOne()
	{
		// The right wall is fitted so its child 0 meets the right block's child 1.
		rightBlockOne = Instantiate (wallRight, rightBlock.transform.GetChild (1).transform.position, Quaternion.identity);
		Vector3 v3 = rightBlock.transform.GetChild (1).transform.position - rightBlockOne.transform.GetChild (0).transform.position;
		rightBlockOne.transform.position += v3;
	}

	void BuildLeftBlockOne()
	{
		// The left wall's child 1 is brought onto the left block's child 0, in the same way the
		// left block was fitted to the starter.
		leftBlockOne = Instantiate (wallLeft, leftBlock.transform.GetChild (1).transform.position, Quaternion.identity);
		Vector3 v3 = leftBlockOne.transform.GetChild (1).transform.position - leftBlock.transform.GetChild (0).transform.position;
		leftBlockOne.transform.position -= v3;
	}
}
