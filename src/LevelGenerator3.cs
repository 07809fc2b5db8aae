/*
 * Builds a longer level around a castle starter, with two blocks and a wall on each side. The
 * miniboss list supplies the blocks next to the starter, and the medium list supplies the blocks
 * one step further out. In each list, the left block takes a random prefab out of the list and the
 * right block picks one from the entries that came before it. Pieces are chained by translating
 * each new piece until one of its child anchors sits on an anchor of the previous piece. The six
 * build calls depend on each other, so Start must keep their order.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System.Linq;

public class LevelGenerator3 : MonoBehaviour 
{
	private List<GameObject> LevelBlocks3;
	/// <summary>
	/// Pool for the second ring of blocks, drawn from separately so it does not affect the miniboss
	/// pool.
	/// </summary>
	private List<GameObject> LevelBlocks4;
	private GameObject starterBlocks;
	private GameObject wallLeft;
	private GameObject wallRight;
	private GameObject starter;
	private GameObject homeBlock;
	public GameObject leftBlock;
	public GameObject rightBlock;
	private GameObject leftBlockOne;
	private GameObject rightBlockOne;
	private GameObject leftBlockTwo;
	private GameObject rightBlockTwo;
		
	private GameObject levelChosen;
	private GameObject levelChosen2;
	private int levelIndex;
	/// <summary>
	/// Index of the left outer block's prefab in LevelBlocks4. BuildRightBlockOne uses it as its
	/// exclusive bound.
	/// </summary>
	private int levelIndex2;

	void Start () 
	{
		starterBlocks = Resources.Load("LevelPrefabs/Starter/CastleStarter") as GameObject;
		starter = GameObject.Find ("Starter");
		homeBlock = Instantiate (starterBlocks, starter.transform.position, Quaternion.identity);

		LevelBlocks3 = new List<GameObject> ()
		{
			Resources.Load("LevelPrefabs/Miniboss/ApocMiniboss"	            ) as GameObject,
			Resources.Load("LevelPrefabs/Miniboss/CastleMiniboss1"	            ) as GameObject,
			Resources.Load("LevelPrefabs/Miniboss/CastleMiniboss2"	            ) as GameObject,
			Resources.Load("LevelPrefabs/Miniboss/FieldsMiniboss"	            ) as GameObject,
			Resources.Load("LevelPrefabs/Miniboss/SkylineMiniboss"	            ) as GameObject,
			Resources.Load("LevelPrefabs/Miniboss/StreetsMiniboss"	            ) as GameObject                            
		};

		LevelBlocks4 = new List<GameObject> ()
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
		// Left must come before right at each level, because the right-side draw reads the index
		// the left side just set. Walls come last because they attach to the outer blocks.
		BuildLeftBlockOne ();
		BuildRightBlockOne ();
		BuildLeftBlockTwo ();
		BuildRightBlockTwo ();
		
	}

	void BuildLeft()
	{
		// Draws from the six miniboss prefabs, giving 0 to 5. Removing the chosen one keeps the
		// right side from repeating it.
		levelIndex = Random.Range (0, LevelBlocks3.Count);
		levelChosen = LevelBlocks3 [levelIndex];
		LevelBlocks3.RemoveAt (levelIndex);
		leftBlock = Instantiate (levelChosen, homeBlock.transform.GetChild (1).transform.position, Quaternion.identity);
		// Moves the miniboss block so its child 1 lands on home's child 0.
		Vector3 v3 = leftBlock.transform.GetChild (1).transform.position - homeBlock.transform.GetChild (0).transform.position;
		leftBlock.transform.position -= v3;
	}

	void BuildRight()
	{
		// Draws only below levelIndex in the shortened miniboss list. If levelIndex is 0 the range
		// is empty, and Unity's Random.Range then returns 0.
		rightBlock = Instantiate (LevelBlocks3 [Random.Range (0, levelIndex)], homeBlock.transform.GetChild (1).transform.position, Quaternion.identity);
		Vector3 v3 = homeBlock.transform.GetChild (1).transform.position - rightBlock.transform.GetChild (0).transform.position;
		rightBlock.transform.position += v3;
	}

	void BuildLeftBlockOne()
	{
		// This second draw uses the medium pool and its own index, so the inner and outer rings
		// are chosen independently.
		levelIndex2 = Random.Range (0, LevelBlocks4.Count);
		levelChosen2 = LevelBlocks4 [levelIndex2];
		LevelBlocks4.RemoveAt (levelIndex2);
		leftBlockOne = Instantiate (levelChosen2, leftBlock.transform.GetChild (1).transform.position, Quaternion.identity);
		// Anchors to leftBlock instead of home: the outer block's child 1 is pulled onto the inner
		// block's child 0.
		Vector3 v3 = leftBlockOne.transform.GetChild (1).transform.position - leftBlock.transform.GetChild (0).transform.position;
		leftBlockOne.transform.position -= v3;
		
	}

	void BuildRightBlockOne()
	{
		// Example: if levelIndex2 is 2, this picks index 0 or 1 of the medium list after removal.
		// Both are different from the left outer block.
		rightBlockOne = Instantiate (LevelBlocks4 [Random.Range (0, levelIndex2)], rightBlock.transform.GetChild (1).transform.position, Quaternion.identity);
		// The outer right block's child 0 is moved onto the inner right block's child 1.
		Vector3 v3 = rightBlock.transform.GetChild (1).transform.position - rightBlockOne.transform.GetChild (0).transform.position;
		rightBlockOne.transform.position += v3;
	}

	void BuildLeftBlockTwo()
	{
		// Needs leftBlockOne, so it can only run after BuildLeftBlockOne.
		leftBlockTwo = Instantiate (wallLeft, leftBlockOne.transform.GetChild (1).transform.position, Quaternion.identity);
		Vector3 v3 = leftBlockTwo.transform.GetChild (1).transform.position - leftBlockOne.transform.GetChild (0).transform.position;
		leftBlockTwo.transform.position -= v3;
	}

	void BuildRightBlockTwo()
	{
		// Needs rightBlockOne. The wall's child 0 is set on its child 1 to end the right side.
		rightBlockTwo = Instantiate (wallRight, rightBlockOne.transform.GetChild (1).transform.position, Quaternion.identity);
		Vector3 v3 = rightBlockOne.transform.GetChild (1).transform.position - rightBlockTwo.transform.GetChild (0).transform.position;
		rightBlockTwo.transform.position += v3;
	}
}
