/*
 * Runs the hat shop screen. Start links to the ScoreManager on SpawnManager, if present, and hides
 * the Hat (16) to Hat (23) objects. Update shows the current money every frame. For each hat whose
 * PlayerPrefs key equals 1, it hides the buy button and labels the tag "Sold". Each ClickOn method
 * checks sC.money, writes the hat's key and subtracts the price. The hide step happens on a later
 * Update, not inside the click.
 */
using UnityEngine.UI;
using UnityEngine;

public class MoneyForHats : MonoBehaviour {

    public Text moneyPoints;
    /// <summary>
    /// Found by name in Start. It is null when no SpawnManager exists, and then sC stays unset too.
    /// </summary>
    public GameObject sM;
    private GameObject hat16;
    private GameObject hat17;
    private GameObject hat18;
    private GameObject hat19;
    private GameObject hat20;
    private GameObject hat21;
    private GameObject hat22;
    private GameObject hat23;
    public ScoreManager sC;

    // Use this for initialization
    void Start () {
        // GameObject.Find returns only active objects, so SpawnManager must be active here for
        // money to work.
        sM = GameObject.Find("SpawnManager");

        if (sM != null)
        {
            sC = sM.GetComponent<ScoreManager>();
            // Sets the ScoreManager's b flag whenever the shop opens with a SpawnManager present.
            sC.b = true;
        }

        // The Text is taken from MoneyT or its children. MoneyT must exist and be active, or this
        // line fails.
        moneyPoints = GameObject.Find("MoneyT").GetComponentInChildren<Text>();
        // Each hat object must be active when Start runs, because SetActive is called on each Find
        // result without a null check.
        hat16 = GameObject.Find("Hat (16)");
        hat17 = GameObject.Find("Hat (17)");
        hat18 = GameObject.Find("Hat (18)");
        hat19 = GameObject.Find("Hat (19)");
        hat20 = GameObject.Find("Hat (20)");
        hat21 = GameObject.Find("Hat (21)");
        hat22 = GameObject.Find("Hat (22)");
        hat23 = GameObject.Find("Hat (23)");
        // Once hidden, these objects can no longer be found by GameObject.Find.
        hat16.SetActive(false);
        hat17.SetActive(false);
        hat18.SetActive(false);
        hat19.SetActive(false);
        hat20.SetActive(false);
        hat21.SetActive(false);
        hat22.SetActive(false);
        hat23.SetActive(false);



    }
	
	// Update is called once per frame
	void Update () {
        // The money label updates only when SpawnManager exists. For example, sC.money 2500 shows
        // "$2500".
        if (sM != null)
        {

            moneyPoints.text = "$" + sC.money.ToString();
        }

        // GetInt returns 0 for a key never saved, so unbought hats are skipped. After
        // SetActive(false), Find no longer sees the button, so each block runs only once per scene
        // load.
        if (PlayerPrefs.GetInt("bandanna1") == 1 && GameObject.Find("bandanna1Button") != null )
        {
            GameObject.Find("bandanna1Button").SetActive(false);
            // The tag object must be active and carry a Text component. Its label is replaced with
            // "Sold".
            GameObject.Find("bandanna1tag").GetComponent<Text>().text = "Sold";
        }

        // The remaining blocks repeat this pattern, each pairing a key with a button named key +
        // "Button" and a tag named key + "tag".
        if (PlayerPrefs.GetInt("bandanna2") == 1 && GameObject.Find("bandanna2Button") != null)
        {
            GameObject.Find("bandanna2Button").SetActive(false);
            GameObject.Find("bandanna2tag").GetComponent<Text>().text = "Sold";
        }

        if (PlayerPrefs.GetInt("bandanna3") == 1  && GameObject.Find("bandanna3Button") != null)
        {
            GameObject.Find("bandanna3Button").SetActive(false);
            GameObject.Find("bandanna3tag").GetComponent<Text>().text = "Sold";
        }

        if (PlayerPrefs.GetInt("ballcap") == 1 && GameObject.Find("ballcapButton") != null)
        {
            GameObject.Find("ballcapButton").SetActive(false);
            GameObject.Find("ballcaptag").GetComponent<Text>().text = "Sold";
        }

        if (PlayerPrefs.GetInt("beanie") == 1 && GameObject.Find("beanieButton") != null)
        {
            GameObject.Find("beanieButton").SetActive(false);
            GameObject.Find("beanietag").GetComponent<Text>().text = "Sold";
        }

        // The key is "chief", the same key ClickOnChef writes.
        if (PlayerPrefs.GetInt("chief") == 1 && GameObject.Find("chiefButton") != null)
        {
            GameObject.Find("chiefButton").SetActive(false);
            GameObject.Find("chieftag").GetComponent<Text>().text = "Sold";
        }

        if (PlayerPrefs.GetInt("cowboy") == 1 && GameObject.Find("cowboyButton") != null)
        {
            GameObject.Find("cowboyButton").SetActive(false);
            GameObject.Find("cowboytag").GetComponent<Text>().text = "Sold";
        }

        if (PlayerPrefs.GetInt("crown") == 1 && GameObject.Find("crownButton") != null)
        {
            GameObject.Find("crownButton").SetActive(false);
            GameObject.Find("crowntag").GetComponent<Text>().text = "Sold";
        }

        if (PlayerPrefs.GetInt("grad") == 1 && GameObject.Find("gradButton") != null)
        {
            GameObject.Find("gradButton").SetActive(false);
            GameObject.Find("gradtag").GetComponent<Text>().text = "Sold";
        }

        if (PlayerPrefs.GetInt("halo") == 1 && GameObject.Find("haloButton") != null)
        {
            GameObject.Find("haloButton").SetActive(false);
            GameObject.Find("halotag").GetComponent<Text>().text = "Sold";
        }

        if (PlayerPrefs.GetInt("headphones") == 1 && GameObject.Find("headphonesButton") != null)
        {
            GameObject.Find("headphonesButton").SetActive(false);
            GameObject.Find("headphonestag").GetComponent<Text>().text = "Sold";
        }

        if (PlayerPrefs.GetInt("helmet1") == 1 && GameObject.Find("helmet1Button") != null)
        {
            GameObject.Find("helmet1Button").SetActive(false);
            GameObject.Find("helmet1tag").GetComponent<Text>().text = "Sold";
        }

        if (PlayerPrefs.GetInt("helmet2") == 1 && GameObject.Find("helmet2Button") != null)
        {
            GameObject.Find("helmet2Button").SetActive(false);
            GameObject.Find("helmet2tag").GetComponent<Text>().text = "Sold";
        }

        if (PlayerPrefs.GetInt("santa") == 1 && GameObject.Find("santaButton") != null)
        {
            GameObject.Find("santaButton").SetActive(false);
            GameObject.Find("santatag").GetComponent<Text>().text = "Sold";
        }

        if (PlayerPrefs.GetInt("sombrero") == 1 && GameObject.Find("sombreroButton") != null)
        {
            GameObject.Find("sombreroButton").SetActive(false);
            GameObject.Find("sombrerotag").GetComponent<Text>().text = "Sold";
        }

        if (PlayerPrefs.GetInt("sunhat") == 1 && GameObject.Find("sunhatButton") != null)
        {
            GameObject.Find("sunhatButton").SetActive(false);
            GameObject.Find("sunhattag").GetComponent<Text>().text = "Sold";
        }

        if (PlayerPrefs.GetInt("tophat") == 1 && GameObject.Find("tophatButton") != null)
        {
            GameObject.Find("tophatButton").SetActive(false);
            GameObject.Find("tophattag").GetComponent<Text>().text = "Sold";
        }

        // The key is spelled "vizor", the same key ClickOnVisor writes.
        if (PlayerPrefs.GetInt("vizor") == 1 && GameObject.Find("vizorButton") != null)
        {
            GameObject.Find("vizorButton").SetActive(false);
            GameObject.Find("vizortag").GetComponent<Text>().text = "Sold";
        }

        if (PlayerPrefs.GetInt("wizard") == 1 && GameObject.Find("wizardButton") != null)
        {
            GameObject.Find("wizardButton").SetActive(false);
            GameObject.Find("wizardtag").GetComponent<Text>().text = "Sold";
        }

        // snow and flower are the last two keys checked. Each one's button and tag objects must
        // follow the same naming.
        if (PlayerPrefs.GetInt("snow") == 1 && GameObject.Find("snowButton") != null)
        {
            GameObject.Find("snowButton").SetActive(false);
            GameObject.Find("snowtag").GetComponent<Text>().text = "Sold";
        }

        if (PlayerPrefs.GetInt("flower") == 1 && GameObject.Find("flowerButton") != null)
        {
            GameObject.Find("flowerButton").SetActive(false);
            GameObject.Find("flowertag").GetComponent<Text>().text = "Sold";
        }
    }


    /// <summary>
    /// Each ClickOn method works the same way. Money of 1000 or more buys the hat and exactly 1000
    /// leaves 0, while less, or no ScoreManager in the scene, plays the NotEnough animation.
    /// Ownership is not checked here; Update hides the button once the key is 1.
    /// </summary>
    public void ClickOnBandanna1()
    {
        // For example, money 2350 passes, the key is set to 1, and 1350 remains.
        if (sC != null && sC.money >= 1000)
        {
            // Writing 1 here is what Update later reads to hide bandanna1Button.
            PlayerPrefs.SetInt("bandanna1", 1);
            sC.money -= 1000;
        }else if (sC == null || sC.money < 1000)
        {
            // An object named NotEnough with an Animator must be active when a purchase fails.
            GameObject.Find("NotEnough").GetComponent<Animator>().SetTrigger("Go");
        }
    }

    public void ClickOnBandanna2()
    {
        // Key bandanna2, hidden by Update through bandanna2Button.
        if (sC != null && sC.money >= 1000)
        {
            PlayerPrefs.SetInt("bandanna2", 1);
            sC.money -= 1000;
        }
        else if (sC == null || sC.money < 1000)
        {
            GameObject.Find("NotEnough").GetComponent<Animator>().SetTrigger("Go");
        }
    }

    public void ClickOnBandanna3()
    {
        // Key bandanna3, hidden by Update through bandanna3Button.
        if (sC != null && sC.money >= 1000)
        {
            PlayerPrefs.SetInt("bandanna3", 1);
            sC.money -= 1000;
        }
        else if (sC == null || sC.money < 1000)
        {
            GameObject.Find("NotEnough").GetComponent<Animator>().SetTrigger("Go");
        }
    }



    public void ClickOnBallcap()
    {
        // Key ballcap, hidden by Update through ballcapButton.
        if (sC != null && sC.money >= 1000)
        {
            PlayerPrefs.SetInt("ballcap", 1);
            sC.money -= 1000;
        }
        else if (sC == null || sC.money < 1000)
        {
            GameObject.Find("NotEnough").GetComponent<Animator>().SetTrigger("Go");
        }
    }


    public void ClickOnBeanie()
    {
        // Key beanie, hidden by Update through beanieButton.
        if (sC != null && sC.money >= 1000)
        {
            PlayerPrefs.SetInt("beanie", 1);
            sC.money -= 1000;
        }
        else if (sC == null || sC.money < 1000)
        {
            GameObject.Find("NotEnough").GetComponent<Animator>().SetTrigger("Go");
        }
    }


    public void ClickOnChef()
    {
        // The method name says Chef, but the key written is "chief", matching chiefButton in
        // Update.
        if (sC != null && sC.money >= 1000)
        {
            PlayerPrefs.SetInt("chief", 1);
            sC.money -= 1000;
        }
        else if (sC == null || sC.money < 1000)
        {
            GameObject.Find("NotEnough").GetComponent<Animator>().SetTrigger("Go");
        }
    }

    public void ClickOnCowboy()
    {
        // Key cowboy, hidden by Update through cowboyButton.
        if (sC != null && sC.money >= 1000)
        {
            PlayerPrefs.SetInt("cowboy", 1);
            sC.money -= 1000;
        }
        else if (sC == null || sC.money < 1000)
        {
            GameObject.Find("NotEnough").GetComponent<Animator>().SetTrigger("Go");
        }
    }

    public void ClickOnCrown()
    {
        // Key crown, hidden by Update through crownButton.
        if (sC != null && sC.money >= 1000)
        {
            PlayerPrefs.SetInt("crown", 1);
            sC.money -= 1000;
        }
        else if (sC == null || sC.money < 1000)
        {
            GameObject.Find("NotEnough").GetComponent<Animator>().SetTrigger("Go");
        }
    }

    public void ClickOnGrad()
    {
        // Key grad, hidden by Update through gradButton.
        if (sC != null && sC.money >= 1000)
        {
            PlayerPrefs.SetInt("grad", 1);
            sC.money -= 1000;
        }
        else if (sC == null || sC.money < 1000)
        {
            GameObject.Find("NotEnough").GetComponent<Animator>().SetTrigger("Go");
        }
    }

    public void ClickOnHalo()
    {
        // Key halo, hidden by Update through haloButton.
        if (sC != null && sC.money >= 1000)
        {
            PlayerPrefs.SetInt("halo", 1);
            sC.money -= 1000;
        }
        else if (sC == null || sC.money < 1000)
        {
            GameObject.Find("NotEnough").GetComponent<Animator>().SetTrigger("Go");
        }
    }

    public void ClickOnHeadphones()
    {
        // Key headphones, hidden by Update through headphonesButton.
        if (sC != null && sC.money >= 1000)
        {
            PlayerPrefs.SetInt("headphones", 1);
            sC.money -= 1000;
        }
        else if (sC == null || sC.money < 1000)
        {
            GameObject.Find("NotEnough").GetComponent<Animator>().SetTrigger("Go");
        }
    }

    public void ClickOnHelmet1()
    {
        // Key helmet1, hidden by Update through helmet1Button.
        if (sC != null && sC.money >= 1000)
        {
            PlayerPrefs.SetInt("helmet1", 1);
            sC.money -= 1000;
        }
        else if (sC == null || sC.money < 1000)
        {
            GameObject.Find("NotEnough").GetComponent<Animator>().SetTrigger("Go");
        }
    }

    public void ClickOnHelmet2()
    {
        // Key helmet2, hidden by Update through helmet2Button.
        if (sC != null && sC.money >= 1000)
        {
            PlayerPrefs.SetInt("helmet2", 1);
            sC.money -= 1000;
        }
        else if (sC == null || sC.money < 1000)
        {
            GameObject.Find("NotEnough").GetComponent<Animator>().SetTrigger("Go");
        }
    }

    public void ClickOnSanta()
    {
        // Key santa, hidden by Update through santaButton.
        if (sC != null && sC.money >= 1000)
        {
            PlayerPrefs.SetInt("santa", 1);
            sC.money -= 1000;
        }
        else if (sC == null || sC.money < 1000)
        {
            GameObject.Find("NotEnough").GetComponent<Animator>().SetTrigger("Go");
        }
    }

    public void ClickOnSombrero()
    {
        // Key sombrero, hidden by Update through sombreroButton.
        if (sC != null && sC.money >= 1000)
        {
            PlayerPrefs.SetInt("sombrero", 1);
            sC.money -= 1000;
        }
        else if (sC == null || sC.money < 1000)
        {
            GameObject.Find("NotEnough").GetComponent<Animator>().SetTrigger("Go");
        }
    }

    public void ClickOnSunHat()
    {
        // The key is lowercase "sunhat", matching sunhatButton in Update.
        if (sC != null && sC.money >= 1000)
        {
            PlayerPrefs.SetInt("sunhat", 1);
            sC.money -= 1000;
        }
        else if (sC == null || sC.money < 1000)
        {
            GameObject.Find("NotEnough").GetComponent<Animator>().SetTrigger("Go");
        }
    }

    public void ClickOnTopHat()
    {
        // The key is lowercase "tophat", matching tophatButton in Update.
        if (sC != null && sC.money >= 1000)
        {
            PlayerPrefs.SetInt("tophat", 1);
            sC.money -= 1000;
        }
        else if (sC == null || sC.money < 1000)
        {
            GameObject.Find("NotEnough").GetComponent<Animator>().SetTrigger("Go");
        }
    }

    public void ClickOnVisor()
    {
        if (sC != null && sC.money >= 1000)
        {
            // The method name says Visor, but the key written is "vizor", matching vizorButton in
            // Update.
            PlayerPrefs.SetInt("vizor", 1);
            sC.money -= 1000;
        }
        else if (sC == null || sC.money < 1000)
        {
            GameObject.Find("NotEnough").GetComponent<Animator>().SetTrigger("Go");
        }
    }

    public void ClickOnWizard()
    {
        // Key wizard, hidden by Update through wizardButton.
        if (sC != null && sC.money >= 1000)
        {
            PlayerPrefs.SetInt("wizard", 1);
            sC.money -= 1000;
        }
        else if (sC == null || sC.money < 1000)
        {
            GameObject.Find("NotEnough").GetComponent<Animator>().SetTrigger("Go");
        }
    }

    public void ClickOnSnow()
    {
        // Key snow, hidden by Update through snowButton.
        if (sC != null && sC.money >= 1000)
        {
            PlayerPrefs.SetInt("snow", 1);
            sC.money -= 1000;
        }
        else if (sC == null || sC.money < 1000)
        {
            GameObject.Find("NotEnough").GetComponent<Animator>().SetTrigger("Go");
        }
    }

    public void ClickOnFlower()
    {
        // Key flower, hidden by Update through flowerButton. With money 999 this takes the
        // NotEnough branch.
        if (sC != null && sC.money >= 1000)
        {
            PlayerPrefs.SetInt("flower", 1);
            sC.money -= 1000;
        }
        else if (sC == null || sC.money < 1000)
        {
            GameObject.Find("NotEnough").GetComponent<Animator>().SetTrigger("Go");
        }
    }
}
