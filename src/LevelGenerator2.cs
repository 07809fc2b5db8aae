/*
 * Builds a level from medium blocks on top of a night street starter. It spawns the starter at the
 * object named Starter, attaches one random medium block on each side, and closes both ends with
 * wall pieces. Each placement snaps a child anchor of the new piece onto a child anchor of the
 * piece before it, using a translation only. The call order in Start matters: BuildRight draws
 * from the list and index that BuildLeft has already changed, and each wall is placed relative to
 * the side block built before it.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System.Linq;

public class LevelGenerator2 : MonoBehaviour 
{
	private List<GameObject> LevelBlocks2;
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
	/// Holds the index of the left block's prefab, which is later used as the limit for the right
	/// block's draw.
	/// </summary>
	private int levelIndex;

	void Start () 
	{
		starterBlocks = Resources.Load("LevelPrefabs/Starter/StreetzStarterNight") as GameObject;
		starter = GameObject.Find ("Starter");
		// Every block that follows is placed relative to this instance's children 0 and 1, so the
		// starter prefab must have at least two children.
		homeBlock = Instantiate (starterBlocks, starter.transform.position, Quaternion.identity);
	
		LevelBlocks2 = new List<GameObject> ()
		{
			Resources.Load("LevelPrefabs/Medium/ApocMedium"	            ) as GameObject,
			Resources.Load("LevelPrefabs/Medium/CastleMedium"	            ) as GameObject,
			Resources.Load("LevelPrefabs/Medium/FieldsMedium"	            ) as GameObject,
			Resources.Load("LevelPrefabs/Medium/SkylineMedium"	            ) as GameObject,
			Resources.Load("LevelPrefabs/Medium/StreetsMedium1"	            ) as GameObject,
			Resources.Load("LevelPrefabs/Medium/StreetsMedium2"	            ) as GameObject                            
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
		// With six medium prefabs this draws 0 to 5, because the upper bound is exclusive. The
		// chosen entry is then taken out of the list.
		levelIndex = Random.Range (0, LevelBlocks2.Count);
		levelChosen = LevelBlocks2 [levelIndex];
		LevelBlocks2.RemoveAt (levelIndex);
		leftBlock = Instantiate (levelChosen, homeBlock.transform.GetChild (1).transform.position, Quaternion.identity);
		// v3 is the distance from home's child 0 to the new block's child 1. Subtracting it makes
		// those two points meet, no matter where the block first appeared.
		Vector3 v3 = leftBlock.transform.GetChild (1).transform.position - homeBlock.transform.GetChild (0).transform.position;
		leftBlock.transform.position -= v3;
	}

	void BuildRight()
	{
		// If levelIndex was 3, the list now holds five entries and this draws 0 to 2. Those are
		// the prefabs that sat in front of the left block's prefab in the original list.
		rightBlock = Instantiate (LevelBlocks2 [Random.Range (0, levelIndex)], homeBlock.transform.GetChild (1).transform.position, Quaternion.identity);
		Vector3 v3 = homeBlock.transform.GetChild (1).transform.position - rightBlock.transform.GetChild (0).transform.position;
		// Moves the block so its child 0 coincides with home's child 1.
		rightBlock.transform.position += v3;
	}

	void BuildRightBlockOne()
	{
		// A wall prefab is loaded once and used for only one side, so a single wall on each side
		// ends the level.
		rightBlockOne = Instantiate (wallRight, rightBlock.transform.GetChild (1).transform.position, Quaternion.identity);
		Vector3 v3 = rightBlock.transform.GetChild (1).transform.position - rightBlockOne.transform.GetChild (0).transform.position;
		rightBlockOne.transform.position += v3;
	}

	void BuildLeftBlockOne()
	{
		// The left wall's child 1 is brought onto the left block's child 0, in the same way the
		// left block was fitted to home.
		leftBlockOne = Instantiate (wallLeft, leftBlock.transform.GetChild (1).transform.position, Quaternion.identity);
		Vector3 v3 = leftBlockOne.transform.GetChild (1).transform.position - leftBlock.transform.GetChild (0).transform.position;
		leftBlockOne.transform.position -= v3;
	}
}
