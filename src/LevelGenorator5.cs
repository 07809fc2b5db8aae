/*
 * Builds a row of level blocks outward from a starter block: a miniboss block on each side, then a
 * massive block on each side, then a wall at each end. Start loads two lists of candidate prefabs
 * and two wall prefabs. It places the starter at the Starter object and then calls the six build
 * methods. The order matters because each block joins the one built before it. Each join puts one
 * block's child 1 on its neighbour's child 0. The right-side picks also depend on the index left
 * by the left-side pick.
 */
using System.Collections.Generic;
using UnityEngine;

public class LevelGenorator5 : MonoBehaviour {

    /// <summary>
    /// BuildLeft removes its pick from this list, so BuildRight cannot pick the same block.
    /// </summary>
    private List<GameObject> LevelBlocks6;
    private List<GameObject> LevelBlocks7;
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
    private int levelIndex2;

    void Start () {

        starterBlocks = Resources.Load("LevelPrefabs/Starter/ApocStarter") as GameObject;

        starter = GameObject.Find("Starter");

        homeBlock = Instantiate(starterBlocks, starter.transform.position, Quaternion.identity);

        LevelBlocks6 = new List<GameObject>();

        LevelBlocks7 = new List<GameObject>();


        LevelBlocks6.Add(Resources.Load("LevelPrefabs/Miniboss/ApocMiniboss") as GameObject);
        LevelBlocks6.Add(Resources.Load("LevelPrefabs/Miniboss/CastleMiniboss1") as GameObject);
        LevelBlocks6.Add(Resources.Load("LevelPrefabs/Miniboss/CastleMiniboss2") as GameObject);
        LevelBlocks6.Add(Resources.Load("LevelPrefabs/Miniboss/FieldsMiniboss") as GameObject);
        LevelBlocks6.Add(Resources.Load("LevelPrefabs/Miniboss/SkylineMiniboss") as GameObject);
        LevelBlocks6.Add(Resources.Load("LevelPrefabs/Miniboss/StreetsMiniboss") as GameObject);


        LevelBlocks7.Add(Resources.Load("LevelPrefabs/Massive/ApocMassive") as GameObject);
        LevelBlocks7.Add(Resources.Load("LevelPrefabs/Massive/CastleMassive1") as GameObject);
        LevelBlocks7.Add(Resources.Load("LevelPrefabs/Massive/FieldsMassive1") as GameObject);
        LevelBlocks7.Add(Resources.Load("LevelPrefabs/Massive/FieldsMassive2") as GameObject);
        LevelBlocks7.Add(Resources.Load("LevelPrefabs/Massive/SkylineMassive") as GameObject);
        LevelBlocks7.Add(Resources.Load("LevelPrefabs/Massive/StreetsMassive") as GameObject);

        wallLeft = Resources.Load("LevelPrefabs/Starter/BigAsWallLeft") as GameObject;
        wallRight = Resources.Load("LevelPrefabs/Starter/BigAsWallRight") as GameObject;



        BuildLeft();
        BuildRight();
        BuildLeftBlockOne();
        BuildRightBlockOne();
        BuildLeftBlockTwo();
        BuildRightBlockTwo();


    }
    void BuildLeft()//building left
    {
        
        levelIndex = Random.Range(0, LevelBlocks6.Count);

        levelChosen = LevelBlocks6[levelIndex];

        LevelBlocks6.RemoveAt(levelIndex);

       
        leftBlock = Instantiate(levelChosen, homeBlock.transform.GetChild(1).transform.position, Quaternion.identity);

        // The spawn point is only a start: the shift below puts the new block's child 1 exactly on
        // the starter's child 0. With the starter's child 0 at (-10, 0) and the new child 1 at
        // (25, 2), posDif is (35, 2), and subtracting it puts child 1 at (-10, 0).
        Vector3 posDif = leftBlock.transform.GetChild(1).transform.position - homeBlock.transform.GetChild(0).transform.position;

        leftBlock.transform.position = leftBlock.transform.position - posDif;



        

    }
    void BuildRight()//building right block
    {

       

        // Integer Random.Range excludes its upper bound. It picks from indices below the left
        // pick's old index in the shortened list. With six blocks and levelIndex 3, that is one of
        // the first three. When levelIndex is 0, the range collapses and index 0 is used.
        rightBlock = Instantiate(LevelBlocks6[Random.Range(0, levelIndex)], homeBlock.transform.GetChild(1).transform.position, Quaternion.identity);

        Vector3 posDif = homeBlock.transform.GetChild(1).transform.position - rightBlock.transform.GetChild(0).transform.position;

        // Mirrors BuildLeft with the shift added: the new block's child 0 is moved onto the
        // starter's child 1.
        rightBlock.transform.position = rightBlock.transform.position + posDif;

      

    }
    void BuildLeftBlockOne()
    {
       

        // Same pick-and-remove as BuildLeft, but on the massive list and joined to leftBlock, so
        // BuildLeft must run first.
        levelIndex2 = Random.Range(0, LevelBlocks7.Count);

        levelChosen2 = LevelBlocks7[levelIndex2];

        LevelBlocks7.RemoveAt(levelIndex2);

        leftBlockOne = Instantiate(levelChosen2, leftBlock.transform.GetChild(1).transform.position, Quaternion.identity);

        Vector3 posDif = leftBlockOne.transform.GetChild(1).transform.position - leftBlock.transform.GetChild(0).transform.position;

        leftBlockOne.transform.position = leftBlockOne.transform.position - posDif;



       

    }
    void BuildRightBlockOne()
    {
        

        // Draws below levelIndex2 from the shortened massive list, as BuildRight does for the
        // miniboss list, and joins to rightBlock.
        rightBlockOne = Instantiate(LevelBlocks7[Random.Range(0, levelIndex2)], rightBlock.transform.GetChild(1).transform.position, Quaternion.identity);

        Vector3 posDif = rightBlock.transform.GetChild(1).transform.position - rightBlockOne.transform.GetChild(0).transform.position;

        rightBlockOne.transform.position = rightBlockOne.transform.position + posDif;

       

    }
    void BuildLeftBlockTwo()
    {
        // The end walls are fixed prefabs, not random picks, and close the row beyond the massive
        // blocks.
        leftBlockTwo = Instantiate(wallLeft, leftBlockOne.transform.GetChild(1).transform.position, Quaternion.identity);

        Vector3 posDif = leftBlockTwo.transform.GetChild(1).transform.position - leftBlockOne.transform.GetChild(0).transform.position;

        leftBlockTwo.transform.position = leftBlockTwo.transform.position - posDif;


    }
    void BuildRightBlockTwo()
    {
        rightBlockTwo = Instantiate(wallRight, rightBlockOne.transform.GetChild(1).transform.position, Quaternion.identity);

        Vector3 posDif = rightBlockOne.transform.GetChild(1).transform.position - rightBlockTwo.transform.GetChild(0).transform.position;

        rightBlockTwo.transform.position = rightBlockTwo.transform.position + posDif;
    }

}
