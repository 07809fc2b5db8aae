/*
 * Tracks a run's score, currency and kill count, and runs a kill-chain multiplier that scales
 * combo kill rewards. Each combo kill method increments four Play Games achievements, pays its
 * base score and money times numberOfMults, advances numberOfMults (capped at 10) and refills
 * timer. Update counts timer down each frame and drops numberOfMults back to 1 when it reaches
 * zero or the player is flashing, so kills must follow each other within the window to climb.
 * Update also writes the totals to two UI Text fields and, while b is false, to UpdateStats.
 * Token, boss and Buy methods change the totals by fixed amounts outside the chain.
 */
using GooglePlayGames;
using UnityEngine;
using UnityEngine.UI;

public class ScoreManager : MonoBehaviour
{

    /// <summary>
    /// Points for the current run: zeroed in Start, raised by every kill method and copied to the
    /// score text and, while b is false, to UpdateStats each frame.
    /// </summary>
    public int CurrentScore;
    /// <summary>
    /// Currency balance: kill and token methods add to it, the Buy methods and purcahseHealthToken
    /// subtract fixed prices, and Update shows it with a leading dollar sign.
    /// </summary>
    public int money;
    public int PreviousScore; 

    public int NewHighScore;

    /// <summary>
    /// Both Text references are replaced in Start by a name lookup, so any value assigned in the
    /// Inspector is overwritten.
    /// </summary>
    public Text scorePoints;
    public Text moneyPoints;

    /// <summary>
    /// Counts every kill reported here, including bosskill and kingbosskill, which do not touch the
    /// chain.
    /// </summary>
    public int Sessionkills;
    /// <summary>
    /// Current chain step, from 1 to 10. A combo kill pays its base reward times this value, then
    /// moves it up one; Update puts it back to 1 when timer runs out or the player is flashing.
    /// </summary>
    public int numberOfMults = 1;

    /// <summary>
    /// While false, Update pushes CurrentScore into UpdateStats.sessionPoints every frame; once set
    /// true, those writes stop and UpdateStats keeps the last value it received.
    /// </summary>
    public bool b = false;

    /// <summary>
    /// Seconds left before the chain breaks. Its default of 0 means no chain is active, so the
    /// first kill of a run is paid at step 1.
    /// </summary>
    public float timer; 
   
    /// <summary>
    /// Hidden step flags: a kill made at step n sets xn to true, and all nine are cleared together
    /// only by a kill made at step 1. A broken chain therefore leaves them as they were until the
    /// next first kill.
    /// </summary>
    [HideInInspector] public bool x2 =  false; 
    [HideInInspector] public bool x3 = false; 
    [HideInInspector] public bool x4 = false; 
    [HideInInspector] public bool x5 = false; 
    [HideInInspector] public bool x6 = false; 
    [HideInInspector] public bool x7 = false; 
    [HideInInspector] public bool x8 = false; 
    [HideInInspector] public bool x9 = false; 
    [HideInInspector] public bool x10 = false;

   

    /// <summary>
    /// Resets the counters for a new run and looks up the two UI Text components. GameObject.Find
    /// returns null when no active object has the given name, and the following
    /// GetComponentInChildren call then throws, so both objects must exist in the scene at start.
    /// </summary>
    void Start()
    {
        Sessionkills = 0;
        CurrentScore = 0;       
        money = 0;

        scorePoints = GameObject.Find("ScorePoints").GetComponentInChildren<Text>();
        moneyPoints = GameObject.Find("MoneyPoints").GetComponentInChildren<Text>();

    }




    void Update()
    {
        // Rewritten every frame rather than on change, so any method that alters the score or
        // money is reflected on the next frame without further calls.
        scorePoints.text = "" + CurrentScore;
        moneyPoints.text = "$" + money;

        

        if (b == false) { 
            // Finds GameManager by name on every frame this runs; an object of that name carrying
            // UpdateStats must exist or this line throws.
            GameObject.Find("GameManager").GetComponent<UpdateStats>().sessionPoints = CurrentScore;
        }
        //multiplier timer
        if (timer > 0f)
        {
            // Counts the chain window down by the frame's elapsed time.
            timer -= Time.deltaTime;
        }

        // A decrement usually overshoots below zero; clamping to exactly zero is what lets the
        // equality check below fire. Example: timer 0.01 minus a 0.016 frame gives -0.006, which
        // becomes 0.
        if (timer < 0f)
        {
            timer = 0f; 
        }

        // Also runs every frame while no chain is active, keeping the step at 1.
        if (timer == 0f)
        {
            numberOfMults = 1;
            
        }

        // While the player is flashing the step is forced back to 1 every frame, though timer
        // keeps running, so kills in that time are all paid at step 1. MrDoodle with PlayerHealth
        // is looked up by name each frame and must exist.
        if (GameObject.Find("MrDoodle").GetComponent<PlayerHealth>().flashing == true)
        {
            numberOfMults = 1;
        }
      
    }

    /// <summary>
    /// Combo kill with base reward 50 score and 25 money. Reward is base times the step: a kill at
    /// step 1 gives 50 and 25 and sets timer to 3.0; a second kill within 3 seconds is at step 2
    /// and gives 100 and 50 with 3.25 seconds; at step 10 it gives 500 and 250.
    /// </summary>
    public void smudgiekill()
    {

       
        // Each of the four achievements is advanced by one step per combo kill; the callbacks are
        // empty, so success or failure has no effect on scoring.
        GooglePlayGames.PlayGamesPlatform.Instance.IncrementAchievement("ACHIEVEMENT_ID_1", 1, (bool success) =>
        {
        });
        GooglePlayGames.PlayGamesPlatform.Instance.IncrementAchievement("ACHIEVEMENT_ID_2", 1, (bool success) =>
        {
        });
        GooglePlayGames.PlayGamesPlatform.Instance.IncrementAchievement("ACHIEVEMENT_ID_3", 1, (bool success) =>
        {
        });
        GooglePlayGames.PlayGamesPlatform.Instance.IncrementAchievement("ACHIEVEMENT_ID_4", 1, (bool success) =>
        {
        });



        // Step 1 starts a fresh chain, so it is the only branch that clears all nine step flags.
        if (numberOfMults == 1)
        {
            CurrentScore += 50;
            money += 25;
            Sessionkills += 1;
            numberOfMults += 1;
            // Timer grows by 0.25 seconds per step, 3.0 at step 1 up to 5.0 at step 9, with step
            // 10 given 5.5.
            timer = 3.0f;
            x2 = false;
            x3 = false;
            x4 = false;
            x5 = false;
            x6 = false;
            x7 = false;
            x8 = false;
            x9 = false;
            x10 = false;
        } else if (numberOfMults == 2)
        {

            CurrentScore += 100;
            money += 50;
            Sessionkills += 1;
            numberOfMults += 1;
            timer = 3.25f;

            // Flags are set, never cleared, on steps 2 to 10, so they accumulate through a chain.
            x2 = true; 
            
        } else if (numberOfMults == 3)
        {

            CurrentScore += 150;
            money += 75;
            Sessionkills += 1;
            numberOfMults += 1;
            timer = 3.5f;

            x3 = true; 
        }
        else if (numberOfMults == 4)
        {

            CurrentScore += 200;
            money += 100;
            Sessionkills += 1;
            numberOfMults += 1;
            timer = 3.75f;
            x4 = true; 

        }
        else if (numberOfMults == 5)
        {

            CurrentScore += 250;
            money += 125;
            Sessionkills += 1;
            numberOfMults += 1;
            timer = 4.0f;
            x5 = true; 
        }
        else if (numberOfMults == 6)
        {

            CurrentScore += 300;
            money += 150;
            Sessionkills += 1;
            numberOfMults += 1;
            timer = 4.25f;
            x6 = true; 
        }
        else if (numberOfMults == 7)
        {

            CurrentScore += 350;
            money += 175;
            Sessionkills += 1;
            numberOfMults += 1;
            timer = 4.5f;
            x7 = true; 
        }
        else if (numberOfMults == 8)
        {

            CurrentScore += 400;
            money += 200;
            Sessionkills += 1;
            numberOfMults += 1;
            timer = 4.75f;
            x8 = true; 
        }
        else if (numberOfMults == 9)
        {

            CurrentScore += 450;
            money += 225;
            Sessionkills += 1;
            numberOfMults += 1;
            timer = 5.0f;
            x9 = true; 
        }
        else if (numberOfMults >= 10)
        {

            CurrentScore += 500;
            money += 250;
            Sessionkills += 1;
            // Assignment instead of increment pins the step at 10, so further kills keep paying
            // ten times the base and refreshing the 5.5 second window.
            numberOfMults = 10; 
            timer = 5.5f;
            x10 = true; 

        }

        
    }

    /// <summary>
    /// Same chain rules as smudgiekill with base 150 score and 75 money; a kill at step 4 gives 600
    /// and 300, and the cap at step 10 gives 1500 and 750.
    /// </summary>
    public void JetpackKill()
    {

        
        GooglePlayGames.PlayGamesPlatform.Instance.IncrementAchievement("ACHIEVEMENT_ID_1", 1, (bool success) =>
        {
        });
         GooglePlayGames.PlayGamesPlatform.Instance.IncrementAchievement("ACHIEVEMENT_ID_2", 1, (bool success) =>
        {
        });
         GooglePlayGames.PlayGamesPlatform.Instance.IncrementAchievement("ACHIEVEMENT_ID_3", 1, (bool success) =>
        {
        });
        GooglePlayGames.PlayGamesPlatform.Instance.IncrementAchievement("ACHIEVEMENT_ID_4", 1, (bool success) =>
        {
        });



        if (numberOfMults == 1)
        {
            CurrentScore += 150;
            money += 75;
            Sessionkills += 1;
            numberOfMults += 1;
            timer = 3.0f;
            x2 = false;
            x3 = false;
            x4 = false;
            x5 = false;
            x6 = false;
            x7 = false;
            x8 = false;
            x9 = false;
            x10 = false;
        }
        else if (numberOfMults == 2)
        {

            CurrentScore += 300;
            money += 150;
            Sessionkills += 1;
            numberOfMults += 1;
            timer = 3.25f;
            x2 = true;
        }
        else if (numberOfMults == 3)
        {

            CurrentScore += 450;
            money += 225;
            Sessionkills += 1;
            numberOfMults += 1;
            timer = 3.5f;
            x3 = true;
        }
        else if (numberOfMults == 4)
        {

            CurrentScore += 600;
            money += 300;
            Sessionkills += 1;
            numberOfMults += 1;
            timer = 3.75f;
            x4 = true;

        }
        else if (numberOfMults == 5)
        {

            CurrentScore += 750;
            money += 375;
            Sessionkills += 1;
            numberOfMults += 1;
            timer = 4.0f;
            x5 = true;
        }
        else if (numberOfMults == 6)
        {

            CurrentScore += 900;
            money += 450;
            Sessionkills += 1;
            numberOfMults += 1;
            timer = 4.25f;
            x6 = true;
        }
        else if (numberOfMults == 7)
        {

            CurrentScore += 1050;
            money += 525;
            Sessionkills += 1;
            numberOfMults += 1;
            timer = 4.5f;
            x7 = true;
        }
        else if (numberOfMults == 8)
        {

            CurrentScore += 1200;
            money += 600;
            Sessionkills += 1;
            numberOfMults += 1;
            timer = 4.75f;
            x8 = true;
        }
        else if (numberOfMults == 9)
        {

            CurrentScore += 1350;
            money += 675;
            Sessionkills += 1;
            numberOfMults += 1;
            timer = 5.0f;
            x9 = true;
        }
        else if (numberOfMults >= 10)
        {

            CurrentScore += 1500;
            money += 750;
            Sessionkills += 1;
            numberOfMults = 10;
            timer = 5.5f;
            x10 = true;

        }
    }

    /// <summary>
    /// Same chain rules with base 100 score and 50 money, so step 10 pays 1000 and 500.
    /// </summary>
    public void ShooterKill()
    {


        GooglePlayGames.PlayGamesPlatform.Instance.IncrementAchievement("ACHIEVEMENT_ID_1", 1, (bool success) =>
        {
        });
        GooglePlayGames.PlayGamesPlatform.Instance.IncrementAchievement("ACHIEVEMENT_ID_2", 1, (bool success) =>
        {
        });
        GooglePlayGames.PlayGamesPlatform.Instance.IncrementAchievement("ACHIEVEMENT_ID_3", 1, (bool success) =>
        {
        });
        GooglePlayGames.PlayGamesPlatform.Instance.IncrementAchievement("ACHIEVEMENT_ID_4", 1, (bool success) =>
        {
        });



        if (numberOfMults == 1)
        {
            CurrentScore += 100;
            money += 50;
            Sessionkills += 1;
            numberOfMults += 1;
            timer = 3.0f;
            x2 = false;
            x3 = false;
            x4 = false;
            x5 = false;
            x6 = false;
            x7 = false;
            x8 = false;
            x9 = false;
            x10 = false;
        }
        else if (numberOfMults == 2)
        {

            CurrentScore += 200;
            money += 100;
            Sessionkills += 1;
            numberOfMults += 1;
            timer = 3.25f;
            x2 = true;
        }
        else if (numberOfMults == 3)
        {

            CurrentScore += 300;
            money += 150;
            Sessionkills += 1;
            numberOfMults += 1;
            timer = 3.5f;
            x3 = true;
        }
        else if (numberOfMults == 4)
        {

            CurrentScore += 400;
            money += 200;
            Sessionkills += 1;
            numberOfMults += 1;
            timer = 3.75f;
            x4 = true;

        }
        else if (numberOfMults == 5)
        {

            CurrentScore += 500;
            money += 250;
            Sessionkills += 1;
            numberOfMults += 1;
            timer = 4.0f;
            x5 = true;
        }
        else if (numberOfMults == 6)
        {

            CurrentScore += 600;
            money += 300;
            Sessionkills += 1;
            numberOfMults += 1;
            timer = 4.25f;
            x6 = true;
        }
        else if (numberOfMults == 7)
        {

            CurrentScore += 700;
            money += 350;
            Sessionkills += 1;
            numberOfMults += 1;
            timer = 4.5f;
            x7 = true;
        }
        else if (numberOfMults == 8)
        {

            CurrentScore += 800;
            money += 400;
            Sessionkills += 1;
            numberOfMults += 1;
            timer = 4.75f;
            x8 = true;
        }
        else if (numberOfMults == 9)
        {

            CurrentScore += 900;
            money += 450;
            Sessionkills += 1;
            numberOfMults += 1;
            timer = 5.0f;
            x9 = true;
        }
        else if (numberOfMults >= 10)
        {

            CurrentScore += 1000;
            money += 500;
            Sessionkills += 1;
            numberOfMults = 10;
            timer = 5.5f;
            x10 = true;

        }
        
    }
    /// <summary>
    /// Same chain rules with base 200 score and 100 money; step 5 pays 1000 and 500.
    /// </summary>
    public void NinjaKill()
    {
        

        GooglePlayGames.PlayGamesPlatform.Instance.IncrementAchievement("ACHIEVEMENT_ID_1", 1, (bool success) =>
        {
        });
        GooglePlayGames.PlayGamesPlatform.Instance.IncrementAchievement("ACHIEVEMENT_ID_2", 1, (bool success) =>
        {
        });
        GooglePlayGames.PlayGamesPlatform.Instance.IncrementAchievement("ACHIEVEMENT_ID_3", 1, (bool success) =>
        {
        });
        GooglePlayGames.PlayGamesPlatform.Instance.IncrementAchievement("ACHIEVEMENT_ID_4", 1, (bool success) =>
        {
        });
        if (numberOfMults == 1)
        {
            CurrentScore += 200;
            money += 100;
            Sessionkills += 1;
            numberOfMults += 1;
            timer = 3.0f;
            x2 = false;
            x3 = false;
            x4 = false;
            x5 = false;
            x6 = false;
            x7 = false;
            x8 = false;
            x9 = false;
            x10 = false;
        }
        else if (numberOfMults == 2)
        {

            CurrentScore += 400;
            money += 200;
            Sessionkills += 1;
            numberOfMults += 1;
            timer = 3.25f;
            x2 = true;
        }
        else if (numberOfMults == 3)
        {

            CurrentScore += 600;
            money += 300;
            Sessionkills += 1;
            numberOfMults += 1;
            timer = 3.5f;
            x3 = true;
        }
        else if (numberOfMults == 4)
        {

            CurrentScore += 800;
            money += 400;
            Sessionkills += 1;
            numberOfMults += 1;
            timer = 3.75f;
            x4 = true;

        }
        else if (numberOfMults == 5)
        {

            CurrentScore += 1000;
            money += 500;
            Sessionkills += 1;
            numberOfMults += 1;
            timer = 4.0f;
            x5 = true;
        }
        else if (numberOfMults == 6)
        {

            CurrentScore += 1200;
            money += 600;
            Sessionkills += 1;
            numberOfMults += 1;
            timer = 4.25f;
            x6 = true;
        }
        else if (numberOfMults == 7)
        {

            CurrentScore += 1400;
            money += 700;
            Sessionkills += 1;
            numberOfMults += 1;
            timer = 4.5f;
            x7 = true;
        }
        else if (numberOfMults == 8)
        {

            CurrentScore += 1600;
            money += 800;
            Sessionkills += 1;
            numberOfMults += 1;
            timer = 4.75f;
            x8 = true;
        }
        else if (numberOfMults == 9)
        {

            CurrentScore += 1800;
            money += 900;
            Sessionkills += 1;
            numberOfMults += 1;
            timer = 5.0f;
            x9 = true;
        }
        else if (numberOfMults >= 10)
        {

            CurrentScore += 2000;
            money += 1000;
            Sessionkills += 1;
            numberOfMults = 10;
            timer = 5.5f;
            x10 = true;

        }

    }

    /// <summary>
    /// Same chain rules with the largest base, 500 score and 250 money; step 10 pays 5000 and 2500.
    /// </summary>
    public void MinibossKill()
    {



        GooglePlayGames.PlayGamesPlatform.Instance.IncrementAchievement("ACHIEVEMENT_ID_1", 1, (bool success) =>
        {
        });
        GooglePlayGames.PlayGamesPlatform.Instance.IncrementAchievement("ACHIEVEMENT_ID_2", 1, (bool success) =>
        {
        });
        GooglePlayGames.PlayGamesPlatform.Instance.IncrementAchievement("ACHIEVEMENT_ID_3", 1, (bool success) =>
        {
        });
        GooglePlayGames.PlayGamesPlatform.Instance.IncrementAchievement("ACHIEVEMENT_ID_4", 1, (bool success) =>
        {
        });
        if (numberOfMults == 1)
        {
            CurrentScore += 500;
            money += 250;
            Sessionkills += 1;
            numberOfMults += 1;
            timer = 3.0f;
            x2 = false;
            x3 = false;
            x4 = false;
            x5 = false;
            x6 = false;
            x7 = false;
            x8 = false;
            x9 = false;
            x10 = false;
        }
        else if (numberOfMults == 2)
        {

            CurrentScore += 1000;
            money += 500;
            Sessionkills += 1;
            numberOfMults += 1;
            timer = 3.25f;
            x2 = true;
        }
        else if (numberOfMults == 3)
        {

            CurrentScore += 1500;
            money += 750;
            Sessionkills += 1;
            numberOfMults += 1;
            timer = 3.5f;
            x3 = true;
        }
        else if (numberOfMults == 4)
        {

            CurrentScore += 2000;
            money += 1000;
            Sessionkills += 1;
            numberOfMults += 1;
            timer = 3.75f;
            x4 = true;

        }
        else if (numberOfMults == 5)
        {

            CurrentScore += 2500;
            money += 1250;
            Sessionkills += 1;
            numberOfMults += 1;
            timer = 4.0f;
            x5 = true;
        }
        else if (numberOfMults == 6)
        {

            CurrentScore += 3000;
            money += 1500;
            Sessionkills += 1;
            numberOfMults += 1;
            timer = 4.25f;
            x6 = true;
        }
        else if (numberOfMults == 7)
        {

            CurrentScore += 3500;
            money += 1750;
            Sessionkills += 1;
            numberOfMults += 1;
            timer = 4.5f;
            x7 = true;
        }
        else if (numberOfMults == 8)
        {

            CurrentScore += 4000;
            money += 2000;
            Sessionkills += 1;
            numberOfMults += 1;
            timer = 4.75f;
            x8 = true;
        }
        else if (numberOfMults == 9)
        {

            CurrentScore += 4500;
            money += 2250;
            Sessionkills += 1;
            numberOfMults += 1;
            timer = 5.0f;
            x9 = true;
        }
        else if (numberOfMults >= 10)
        {

            CurrentScore += 5000;
            money += 2500;
            Sessionkills += 1;
            numberOfMults = 10;
            timer = 5.5f;
            x10 = true;

        }

    }
    
	//gaining and losing money

	public void fivetoken ()
	{
		// Pickup rewards add fixed money and leave score, kills and the chain untouched.
		money += 5;
	}
	
	public void tentoken ()
	{
		money += 10;
	}
	
	public void twentyfivetoken ()
	{
		money += 25;
	}
	
	public void purcahseHealthToken()
	{

		// Subtracts with no balance check in this method, so money drops below zero if it holds
		// less than 50.
		money -= 50;
	}
	
   
   
    /// <summary>
    /// Flat reward with no multiplier and no achievement calls: score and money rise by fixed
    /// amounts, Sessionkills by one, and numberOfMults and timer are left as they were.
    /// </summary>
    public void bosskill()
    {
        CurrentScore += 1000;
        money += 1500;
        Sessionkills += 1; 

    }

    /// <summary>
    /// Same flat pattern as bosskill with larger amounts, 5000 score and 3000 money.
    /// </summary>
    public void kingbosskill ()
	{
        CurrentScore += 5000;
        money += 3000;
        Sessionkills += 1; 
    }

	//taking away money from the shop
	
	public void BuySmallHealthToken ()
	{
		// Each Buy method subtracts a fixed price and nothing else; none checks the balance, so a
		// purchase with too little money leaves it negative.
		money -= 100;
	}
	
	public void BuyLargeHealthToken ()
	{
		money -= 250;
	}
	
	public void BuyFullHealthToken ()
	{
		money -= 500;
	}
	
	public void BuyBazooka()
	{
		money -= 1000;
	}
	
	public void BuyShotgun()
	{
		money -= 1000;
	}
	
	public void BuyStaff ()
	{
		money -= 1500;
	}
	
	public void BuyGranade()
	{
		money -= 500;
	}
	
	public void BuyWatergun()
	{
		money -= 250;
	}
	
	public void BuyAmmo()
	{
		money -= 250;
	}
	
	public void BuyBoomerang()
	{
		money -= 500;
	}
	
	public void BuyMachinegun()
	{
		money -= 3000;
	}
	
	public void BuyBazookaAmmo()
	{
		money -= 500;
	}
	
	public void BuyShotgunAmmo()
	{
		money -= 500;
	}
	
	public void BuyStaffAmmo()
	{
		money -= 750;
	}
	
	public void BuyGranadeAmmo()
	{
		money -= 250;
	}
	
	public void BuyWatergunAmmo()
	{
		money -= 125;
	}
	
	public void BuyMachinegunAmmo()
	{
		money -= 1500;
	}
    /// <summary>
    /// Like the other purchases, subtracts 3000 without checking the balance.
    /// </summary>
    public void BuyLevelUp()
    {
        money -= 3000; 
    }
	
}
