/*
 * Saves, restores and wipes player progress through PlayerPrefs in two parallel snapshots, one
 * under Round keys and one under Level keys, and picks the loader scene a Continue click opens.
 * SetRound and SetLevel copy weapon ownership from the live weapon keys, and read ammo, health,
 * level, score, money and wave count from the MrDoodle and SpawnManager objects. ClickedContinue
 * uses DeathPenalty to choose a snapshot and routes by that snapshot's wave count. The
 * ApplyNumbers and ApplyWeapons pairs write a snapshot back onto the live player, rebuilding each
 * owned weapon under M_Arm. WipeAll resets every key of both snapshots.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Progress passes between scenes only through PlayerPrefs keys. The fields hold prefab handles,
/// component caches and two flags, and every method finds scene objects by name, so each one
/// depends on objects such as MrDoodle, SpawnManager, PlayGui or M_Arm existing in the active scene
/// when it runs.
/// </summary>
public class Continue : MonoBehaviour
{
    /// <summary>
    /// Weapon prefabs, loaded again from Resources at the start of each ApplyWeapons call.
    /// Resources.Load returns null for a missing path and the as-cast gives null for a
    /// non-GameObject asset, so Instantiate fails only when that weapon is marked as owned.
    /// </summary>
    GameObject rocket, shotgun, staff, boomerang, granade, machinegun;
    /// <summary>
    /// Pickup, PlayerHealth and Player components of MrDoodle, looked up again at the start of each
    /// ApplyWeapons call and shared by every weapon block in it; the other methods call
    /// GameObject.Find each time instead of using these caches.
    /// </summary>
    private Pickup pick;
    private PlayerHealth pH;
    private Player player;
    /// <summary>
    /// Set true by ClickedContinue when DeathPenalty is 0 and set false only by WipeAll; this class
    /// never reads it back.
    /// </summary>
    public bool continuingRound = false;
    /// <summary>
    /// Set true by ClickedContinue when DeathPenalty is 1, even if no scene ends up loading, and
    /// set false only by WipeAll.
    /// </summary>
    public bool continuingLevel = false;
    /// <summary>
    /// The object named Continue in the opening scene; whether it is shown follows the FirstTime
    /// key.
    /// </summary>
    GameObject cont;

    /// <summary>
    /// Runs each time this component is enabled, and does nothing in any scene other than the one
    /// named Opening Scene. GameObject.Find returns only active objects, so an object named
    /// Continue must be active at that moment or cont is null and SetActive fails.
    /// </summary>
    void OnEnable()
    {
        if (SceneManager.GetActiveScene().name == "Opening Scene")
        {
            cont = GameObject.Find("Continue");
            // GetInt returns 0 for a key never written, so on a fresh install the Continue object
            // is hidden. A stored value other than 0 or 1 matches neither test and leaves the
            // object as it was.
            if (PlayerPrefs.GetInt("FirstTime") == 0)
                cont.SetActive(false);
            if (PlayerPrefs.GetInt("FirstTime") == 1)
                cont.SetActive(true);
        }
        else
            return;
    }
    /// <summary>
    /// Records that a game has been started, so the next OnEnable in the opening scene shows the
    /// Continue object. Only a 0, including an unset key, is changed; any other stored value stays.
    /// Saved progress is not touched here; WipeAll resets it.
    /// </summary>
    public void ClickedNewGame()
    {
        if (PlayerPrefs.GetInt("FirstTime") == 0)
            PlayerPrefs.SetInt("FirstTime", 1);
    }
    /// <summary>
    /// Chooses a loader scene from a saved wave count. DeathPenalty picks the snapshot: 0 reads
    /// RoundRoundNumber and compares it against ranges, 1 reads LevelRoundNumber and needs an exact
    /// match. SceneManager.LoadScene finishes on a later frame, so the method keeps running after
    /// that call. Any other DeathPenalty value loads nothing and raises no flag.
    /// </summary>
    public void ClickedContinue()
    {
        // An unset DeathPenalty reads as 0, so this is the default branch. It leaves DeathPenalty
        // at 0, so the test for 1 further down is false and only one branch runs per click.
        if (PlayerPrefs.GetInt("DeathPenalty") == 0)
        {
            continuingRound = true;
            PlayerPrefs.SetInt("DeathPenalty", 0);
            // The five ranges cover every int with no gap or overlap: below 5, 5 to 9, 10 to 14,
            // 15 to 19, and 20 upward. Example: RoundRoundNumber 12 fails the first two tests,
            // passes 10 <= 12 < 15 and loads LevelGen3 Load. A negative value falls in the first
            // range and loads Menu Load.
            if (PlayerPrefs.GetInt("RoundRoundNumber") < 5)
            {
                SceneManager.LoadScene("Menu Load");
            }
            if (PlayerPrefs.GetInt("RoundRoundNumber") >= 5 && PlayerPrefs.GetInt("RoundRoundNumber") < 10)
            {
                SceneManager.LoadScene("LevelGen2 Load");
            }
            if (PlayerPrefs.GetInt("RoundRoundNumber") >= 10 && PlayerPrefs.GetInt("RoundRoundNumber") < 15)
            {
                SceneManager.LoadScene("LevelGen3 Load");
            }
            if (PlayerPrefs.GetInt("RoundRoundNumber") >= 15 && PlayerPrefs.GetInt("RoundRoundNumber") < 20)
            {
                SceneManager.LoadScene("LevelGen4 Load");
            }
            // No upper bound here, so wave 20, 35 or any higher value loads LevelGen5 Load.
            if (PlayerPrefs.GetInt("RoundRoundNumber") >= 20)
            {
                SceneManager.LoadScene("LevelGen5 Load");
            }
        }
        // Reached only when DeathPenalty was 1 on entry. DeathPenalty is set to 0 before the scene
        // is chosen, so a second click reads 0 and takes the Round branch instead.
        if (PlayerPrefs.GetInt("DeathPenalty") == 1)
        {
            continuingLevel = true;
            PlayerPrefs.SetInt("DeathPenalty", 0);
            // Exact matches only: LevelRoundNumber must be 0, 5, 10, 15 or 20. A value such as 7
            // matches none of the five tests and loads no scene, yet by then continuingLevel is
            // already true and DeathPenalty is already 0. Values above 20 also load nothing,
            // whereas the Round branch sends 20 and above to LevelGen5 Load.
            if (PlayerPrefs.GetInt("LevelRoundNumber") == 0)
            {
                SceneManager.LoadScene("Menu Load");
            }
            if (PlayerPrefs.GetInt("LevelRoundNumber") == 5)
            {
                SceneManager.LoadScene("LevelGen2 Load");
            }
            if (PlayerPrefs.GetInt("LevelRoundNumber") == 10)
            {
                SceneManager.LoadScene("LevelGen3 Load");
            }
            if (PlayerPrefs.GetInt("LevelRoundNumber") == 15)
            {
                SceneManager.LoadScene("LevelGen4 Load");
            }
            if (PlayerPrefs.GetInt("LevelRoundNumber") == 20)
            {
                SceneManager.LoadScene("LevelGen5 Load");
            }
        }
    }
    /// <summary>
    /// Copies live progress into the Round snapshot. Ownership comes from the Launcher, Shotgun,
    /// Staff, Boomerang, Granade and Machinegun keys, which this class writes only in WipeAll.
    /// Ammo, health, max health and level come from components on MrDoodle, and score, money and
    /// wave count come from the SpawnManager object. Each Find result is used without a check, so
    /// both objects must exist.
    /// </summary>
    public void SetRound()
    {
        // Ownership values are copied exactly as stored. ApplyWeapons treats only 1 as owned, so
        // any other copied value restores as not owned.
        PlayerPrefs.SetInt("RoundLauncher", PlayerPrefs.GetInt("Launcher"));
        PlayerPrefs.SetInt("RoundShotgun", PlayerPrefs.GetInt("Shotgun"));
        PlayerPrefs.SetInt("RoundStaff", PlayerPrefs.GetInt("Staff"));
        PlayerPrefs.SetInt("RoundBoomerang", PlayerPrefs.GetInt("Boomerang"));
        PlayerPrefs.SetInt("RoundGranade", PlayerPrefs.GetInt("Granade"));
        PlayerPrefs.SetInt("RoundMachinegun", PlayerPrefs.GetInt("Machinegun"));

        // Five ammo counts are saved; neither snapshot has a boomerang ammo key. Each line repeats
        // the Find and GetComponent lookup on MrDoodle.
        PlayerPrefs.SetFloat("RoundLauncherAmmo", GameObject.Find("MrDoodle").GetComponent<Pickup>().bazookaAmmo);
        PlayerPrefs.SetFloat("RoundShotgunAmmo", GameObject.Find("MrDoodle").GetComponent<Pickup>().shotgunAmmo);
        PlayerPrefs.SetFloat("RoundStaffAmmo", GameObject.Find("MrDoodle").GetComponent<Pickup>().staffAmmo);
        PlayerPrefs.SetFloat("RoundGranadeAmmo", GameObject.Find("MrDoodle").GetComponent<Pickup>().granadeAmmo);
        PlayerPrefs.SetFloat("RoundMachinegunAmmo", GameObject.Find("MrDoodle").GetComponent<Pickup>().machinegunAmmo);

        // Health and max health are saved separately, so a restore brings back both the current
        // value and the cap, for example 40 of 120.
        PlayerPrefs.SetFloat("RoundHealth", GameObject.Find("MrDoodle").GetComponent<PlayerHealth>().health);
        PlayerPrefs.SetFloat("RoundMaxHealth", GameObject.Find("MrDoodle").GetComponent<PlayerHealth>().maxhealth);
        // The player level is saved as an int: PlayerPrefs holds only int, float and string
        // values.
        PlayerPrefs.SetInt("RoundLevelUps", GameObject.Find("MrDoodle").GetComponent<PlayerHealth>().level);

        // ScoreManager and SpawnManager are both taken from the object named SpawnManager, so that
        // object must carry both components.
        PlayerPrefs.SetInt("RoundScore", GameObject.Find("SpawnManager").GetComponent<ScoreManager>().CurrentScore);
        PlayerPrefs.SetInt("RoundMoney", GameObject.Find("SpawnManager").GetComponent<ScoreManager>().money);
        // ClickedContinue later maps this saved wave count to a loader scene, for example 17 to
        // LevelGen4 Load through the 15 to 19 range.
        PlayerPrefs.SetInt("RoundRoundNumber", GameObject.Find("SpawnManager").GetComponent<SpawnManager>().waveCount);
    }
    /// <summary>
    /// Writes the same snapshot as SetRound under Level keys. Keeping two copies lets
    /// ClickedContinue restore either one: DeathPenalty 0 reads the Round copy and 1 reads the
    /// Level copy. The Level branch there matches only 0, 5, 10, 15 and 20, so a wave count saved
    /// here that is not one of those later loads no scene.
    /// </summary>
    public void SetLevel()
    {
        // Ownership comes from the same live keys SetRound reads, so calling both methods at the
        // same moment makes the two snapshots identical.
        PlayerPrefs.SetInt("LevelLauncher", PlayerPrefs.GetInt("Launcher"));
        PlayerPrefs.SetInt("LevelShotgun", PlayerPrefs.GetInt("Shotgun"));
        PlayerPrefs.SetInt("LevelStaff", PlayerPrefs.GetInt("Staff"));
        PlayerPrefs.SetInt("LevelBoomerang", PlayerPrefs.GetInt("Boomerang"));
        PlayerPrefs.SetInt("LevelGranade", PlayerPrefs.GetInt("Granade"));
        PlayerPrefs.SetInt("LevelMachinegun", PlayerPrefs.GetInt("Machinegun"));

        // The same five ammo fields as in SetRound; again there is no boomerang ammo key.
        PlayerPrefs.SetFloat("LevelLauncherAmmo", GameObject.Find("MrDoodle").GetComponent<Pickup>().bazookaAmmo);
        PlayerPrefs.SetFloat("LevelShotgunAmmo", GameObject.Find("MrDoodle").GetComponent<Pickup>().shotgunAmmo);
        PlayerPrefs.SetFloat("LevelStaffAmmo", GameObject.Find("MrDoodle").GetComponent<Pickup>().staffAmmo);
        PlayerPrefs.SetFloat("LevelGranadeAmmo", GameObject.Find("MrDoodle").GetComponent<Pickup>().granadeAmmo);
        PlayerPrefs.SetFloat("LevelMachinegunAmmo", GameObject.Find("MrDoodle").GetComponent<Pickup>().machinegunAmmo);

        // Health values are stored as floats and level as an int, matching the getters
        // LevelApplyNumbers uses to read them back.
        PlayerPrefs.SetFloat("LevelHealth", GameObject.Find("MrDoodle").GetComponent<PlayerHealth>().health);
        PlayerPrefs.SetFloat("LevelMaxHealth", GameObject.Find("MrDoodle").GetComponent<PlayerHealth>().maxhealth);
        PlayerPrefs.SetInt("LevelLevelUps", GameObject.Find("MrDoodle").GetComponent<PlayerHealth>().level);

        // Score and money come from the ScoreManager on the SpawnManager object, the same source
        // SetRound uses.
        PlayerPrefs.SetInt("LevelScore", GameObject.Find("SpawnManager").GetComponent<ScoreManager>().CurrentScore);
        PlayerPrefs.SetInt("LevelMoney", GameObject.Find("SpawnManager").GetComponent<ScoreManager>().money);
        // Example: a saved 10 sends the next continue with DeathPenalty 1 to LevelGen3 Load, while
        // 12 matches none of the exact tests there.
        PlayerPrefs.SetInt("LevelRoundNumber", GameObject.Find("SpawnManager").GetComponent<SpawnManager>().waveCount);
    }
    /// <summary>
    /// Puts every progress key back to a fixed start value: ownership, ammo, level, score, money
    /// and wave count to 0, and health and max health to 100, in both snapshots. It also clears the
    /// live weapon keys, so a SetRound or SetLevel called afterwards copies no owned weapons. It
    /// zeroes four per-enemy counters, clears four spawner flags and both continuing flags, and
    /// sets DeathPenalty to 0.
    /// </summary>
    public void WipeAll()
    {
        // These are the live ownership keys that SetRound and SetLevel copy from. Zeroing them
        // here, and not only the snapshots, keeps a later snapshot from carrying old weapons
        // forward.
        PlayerPrefs.SetInt("Launcher", 0);
        PlayerPrefs.SetInt("Shotgun", 0);
        PlayerPrefs.SetInt("Staff", 0);
        PlayerPrefs.SetInt("Boomerang", 0);
        PlayerPrefs.SetInt("Granade", 0);
        PlayerPrefs.SetInt("Machinegun", 0);

        PlayerPrefs.SetInt("RoundLauncher", 0);
        PlayerPrefs.SetInt("RoundShotgun", 0);
        PlayerPrefs.SetInt("RoundStaff", 0);
        PlayerPrefs.SetInt("RoundBoomerang", 0);
        PlayerPrefs.SetInt("RoundGranade", 0);
        PlayerPrefs.SetInt("RoundMachinegun", 0);

        // The boomerang has no ammo key to reset, matching SetRound and SetLevel, which save only
        // five ammo counts.
        PlayerPrefs.SetFloat("RoundLauncherAmmo", 0);
        PlayerPrefs.SetFloat("RoundShotgunAmmo", 0);
        PlayerPrefs.SetFloat("RoundStaffAmmo", 0);
        PlayerPrefs.SetFloat("RoundGranadeAmmo", 0);
        PlayerPrefs.SetFloat("RoundMachinegunAmmo", 0);

        // Health restarts at 100 rather than 0, so a restore after a wipe gives the player 100
        // health out of 100.
        PlayerPrefs.SetFloat("RoundHealth", 100f);
        PlayerPrefs.SetFloat("RoundMaxHealth", 100f);
        PlayerPrefs.SetInt("RoundLevelUps", 0);

        PlayerPrefs.SetInt("RoundScore", 0);
        PlayerPrefs.SetInt("RoundMoney", 0);
        // Wave 0 sends a later continue to Menu Load in either branch: it is below 5 for the Round
        // ranges and is the exact 0 match for the Level tests.
        PlayerPrefs.SetInt("RoundRoundNumber", 0);

        PlayerPrefs.SetInt("LevelLauncher", 0);
        PlayerPrefs.SetInt("LevelShotgun", 0);
        PlayerPrefs.SetInt("LevelStaff", 0);
        PlayerPrefs.SetInt("LevelBoomerang", 0);
        PlayerPrefs.SetInt("LevelGranade", 0);
        PlayerPrefs.SetInt("LevelMachinegun", 0);

        PlayerPrefs.SetFloat("LevelLauncherAmmo", 0);
        PlayerPrefs.SetFloat("LevelShotgunAmmo", 0);
        PlayerPrefs.SetFloat("LevelStaffAmmo", 0);
        PlayerPrefs.SetFloat("LevelGranadeAmmo", 0);
        PlayerPrefs.SetFloat("LevelMachinegunAmmo", 0);

        PlayerPrefs.SetFloat("LevelHealth", 100f);
        PlayerPrefs.SetFloat("LevelMaxHealth", 100f);
        PlayerPrefs.SetInt("LevelLevelUps", 0);

        PlayerPrefs.SetInt("LevelScore", 0);
        PlayerPrefs.SetInt("LevelMoney", 0);
        // Same start values as the Round set: 0 for the counts and 100 for the two health keys.
        PlayerPrefs.SetInt("LevelRoundNumber", 0);

        // Four more counters are zeroed here; no other method in this class reads or writes them.
        PlayerPrefs.SetInt("PunkRoundDead", 0);
        PlayerPrefs.SetInt("AlianRoundDead", 0);
        PlayerPrefs.SetInt("MachineRoundDead", 0);
        PlayerPrefs.SetInt("DinoRoundDead", 0);

        // This SpawnManager is found on GameManager, not on the SpawnManager object the other
        // methods use. GetComponent is called directly on the Find result, so GameManager must
        // exist and be active; the null check only covers the component being absent.
        var spawner = GameObject.Find("GameManager").GetComponent<SpawnManager>();
        if (spawner != null)
        {
            // set1 to set4 are cleared together; this class does not otherwise read or write them.
            spawner.set1 = false;
            spawner.set2 = false;
            spawner.set3 = false;
            spawner.set4 = false;
        }

        // With DeathPenalty at 0, the next ClickedContinue takes the Round branch. With the Round
        // wave count at 0, that branch loads Menu Load.
        PlayerPrefs.SetInt("DeathPenalty", 0);
        continuingRound = false;
        continuingLevel = false;
    }
    /// <summary>
    /// Writes the Round snapshot's numbers onto the live player and spawner, reversing SetRound for
    /// everything except weapon ownership. Ammo is written for all five ammo weapons whether owned
    /// or not. RoundApplyWeapons then writes each owned weapon's ammo again from the same key.
    /// MrDoodle and SpawnManager must both be present in the active scene.
    /// </summary>
    public void RoundApplyNumbers()
    {
        // An unset key reads as 0.0, so a snapshot that was never saved restores zero ammo rather
        // than leaving the current value.
        GameObject.Find("MrDoodle").GetComponent<Pickup>().bazookaAmmo = PlayerPrefs.GetFloat("RoundLauncherAmmo");
        GameObject.Find("MrDoodle").GetComponent<Pickup>().shotgunAmmo = PlayerPrefs.GetFloat("RoundShotgunAmmo");
        GameObject.Find("MrDoodle").GetComponent<Pickup>().staffAmmo = PlayerPrefs.GetFloat("RoundStaffAmmo");
        GameObject.Find("MrDoodle").GetComponent<Pickup>().granadeAmmo = PlayerPrefs.GetFloat("RoundGranadeAmmo");
        GameObject.Find("MrDoodle").GetComponent<Pickup>().machinegunAmmo = PlayerPrefs.GetFloat("RoundMachinegunAmmo");

        // Health and level are assigned before the two labels below are built from them, so the
        // labels show the restored values.
        GameObject.Find("MrDoodle").GetComponent<PlayerHealth>().health = PlayerPrefs.GetFloat("RoundHealth");
        GameObject.Find("MrDoodle").GetComponent<PlayerHealth>().maxhealth = PlayerPrefs.GetFloat("RoundMaxHealth");
        GameObject.Find("MrDoodle").GetComponent<PlayerHealth>().level = PlayerPrefs.GetInt("RoundLevelUps");
        // The labels read the values back from the component rather than from PlayerPrefs.
        // healthpoints and levelPoints must be assigned on PlayerHealth.
        GameObject.Find("MrDoodle").GetComponent<PlayerHealth>().healthpoints.text = "" + GameObject.Find("MrDoodle").GetComponent<PlayerHealth>().health.ToString();
        GameObject.Find("MrDoodle").GetComponent<PlayerHealth>().levelPoints.text = "" + GameObject.Find("MrDoodle").GetComponent<PlayerHealth>().level.ToString();

        // An unset RoundScore or RoundMoney reads as 0 and resets the live score and money to 0.
        GameObject.Find("SpawnManager").GetComponent<ScoreManager>().CurrentScore = PlayerPrefs.GetInt("RoundScore");
        GameObject.Find("SpawnManager").GetComponent<ScoreManager>().money = PlayerPrefs.GetInt("RoundMoney");
        // Puts the spawner back at the wave stored under the same key ClickedContinue used to pick
        // the loader scene.
        GameObject.Find("SpawnManager").GetComponent<SpawnManager>().waveCount = PlayerPrefs.GetInt("RoundRoundNumber");
    }
    /// <summary>
    /// Rebuilds each weapon the Round snapshot marks as owned. Each block adds one to pH.swipes,
    /// marks the weapon bought on PlayGui, instantiates it under M_Arm, restores ammo, disables its
    /// collider, sets animator bools and Player flags for that weapon alone, poses it, enables its
    /// PlayerHealth item and puts it in the first empty Pickup slot. Blocks run as launcher,
    /// shotgun, staff, machinegun, boomerang, granade. Existing weapons are not removed first.
    /// </summary>
    public void RoundApplyWeapons()
    {
        // Paths are relative to a Resources folder. The prefabs are reloaded on every call, so a
        // changed path takes effect the next time this method runs.
        rocket = Resources.Load("Weapons/Rocket/Pencil Launcher") as GameObject;
        shotgun = Resources.Load("Weapons/Shotgun/Shotgun") as GameObject;
        staff = Resources.Load("Weapons/Staff/Staff") as GameObject;
        boomerang = Resources.Load("Weapons/Boomerang/Boomerang") as GameObject;
        granade = Resources.Load("Weapons/Granade/Granade") as GameObject;
        machinegun = Resources.Load("Weapons/Machinegun/MachineGun") as GameObject;

        // Cached into fields so the blocks below can use short names; Pickup, PlayerHealth and
        // Player must all be on MrDoodle.
        pick = GameObject.Find("MrDoodle").GetComponent<Pickup>();
        pH = GameObject.Find("MrDoodle").GetComponent<PlayerHealth>();
        player = GameObject.Find("MrDoodle").GetComponent<Player>();

        // Only the value 1 counts as owned. A 0, an unset key or any other number skips the whole
        // block.
        if (PlayerPrefs.GetInt("RoundLauncher") == 1)
        {
            // swipes grows by one for each restored weapon; with launcher, shotgun and staff owned
            // it ends 3 higher than before the call.
            pH.swipes += 1;
            // PlayGui must be present with a Buy component, since the Find and GetComponent
            // results are used directly.
            GameObject.Find("PlayGui").GetComponent<Buy>().bazookaBought = true;
            GameObject instBazooka = Instantiate(rocket);
            // PlayerHealth receives the new instance, not the prefab, so later changes through
            // theLauncher affect the held weapon.
            pH.theLauncher = instBazooka;
            // Assigning transform.parent keeps the world pose, so the local position, scale and
            // rotation set further down are needed to place the weapon on the arm.
            instBazooka.transform.parent = GameObject.Find("M_Arm").transform;
            pick.bazooka = true;
            pick.bazookaAmmo = PlayerPrefs.GetFloat("RoundLauncherAmmo");
            // Only the new instance's collider is turned off. The prefab must have a Collider2D,
            // or GetComponent returns null here.
            instBazooka.gameObject.GetComponent<Collider2D>().enabled = false;
            // Exactly one weapon bool ends true and Equipped ends false. Each later block rewrites
            // all eight bools, so the direct writes from the last owned weapon in block order are
            // the ones that remain.
            pick.anim.SetBool("Bazooka", true);
            pick.anim.SetBool("Equipped", false);
            pick.anim.SetBool("ShotGun", false);
            pick.anim.SetBool("WaterGun", false);
            pick.anim.SetBool("MachineGun", false);
            pick.anim.SetBool("Granade", false);
            pick.anim.SetBool("Staff", false);
            pick.anim.SetBool("Boomerang", false);
            // The Player flags mirror the animator bools. Watergun is set false in every block,
            // and Sword is cleared on Pickup, not on Player.
            player.Shotgun = false;
            player.Bazooka = true;
            pick.Sword = false;
            player.Staff = false;
            player.Watergun = false;
            player.Granade = false;
            player.Boomerang = false;
            player.Machinegun = false;
            // Local pose relative to M_Arm, with values chosen per weapon; the launcher keeps unit
            // scale and turns 160 degrees about z.
            instBazooka.gameObject.transform.localPosition = new Vector3(0.29f, -0.35f, 0);
            instBazooka.gameObject.transform.localScale = new Vector3(1f, 1f, 1f);
            instBazooka.gameObject.transform.localEulerAngles = new Vector3(0f, 0f, 160f);
            // pH.launcher and pH.ammoEmpty must be assigned on PlayerHealth, since both are used
            // directly.
            pH.launcher.enabled = true;
            pH.ammoEmpty.enabled = false;
            // The weapon goes into the first of First through Eighth that is null. Each test
            // repeats the earlier slot checks, which the else chain has already shown to be
            // non-null. Example: with First and Second filled, the first two tests fail and the
            // instance lands in Third. A slot whose object was destroyed also compares equal to
            // null in Unity, so that slot is reused. If all eight are filled, no slot is set and
            // the instance stays unslotted under M_Arm.
            if (pick.First == null)
            {
                pick.First = instBazooka.gameObject;
                // Every branch calls ResetWeapons and then Swipe, and only after the slot is set,
                // so both run with the new weapon already in its slot.
                pH.ResetWeapons();
                pH.Swipe();
            }
            else if (pick.First != null && pick.Second == null)
            {
                pick.Second = instBazooka.gameObject;
                pH.ResetWeapons();
                pH.Swipe();
            }
            else if (pick.First != null && pick.Second != null && pick.Third == null)
            {
                pick.Third = instBazooka.gameObject;
                pH.ResetWeapons();
                pH.Swipe();
            }
            else if (pick.First != null && pick.Second != null && pick.Third != null && pick.Fourth == null)
            {
                pick.Fourth = instBazooka.gameObject;
                pH.ResetWeapons();
                pH.Swipe();
            }
            else if (pick.First != null && pick.Second != null && pick.Third != null && pick.Fourth != null && pick.Fifth == null)
            {
                pick.Fifth = instBazooka.gameObject;
                pH.ResetWeapons();
                pH.Swipe();
            }
            else if (pick.First != null && pick.Second != null && pick.Third != null && pick.Fourth != null && pick.Fifth != null && pick.Sixth == null)
            {
                pick.Sixth = instBazooka.gameObject;
                pH.ResetWeapons();
                pH.Swipe();
            }
            else if (pick.First != null && pick.Second != null && pick.Third != null && pick.Fourth != null && pick.Fifth != null && pick.Sixth != null && pick.Seventh == null)
            {
                pick.Seventh = instBazooka.gameObject;
                pH.ResetWeapons();
                pH.Swipe();
            }
            else if (pick.First != null && pick.Second != null && pick.Third != null && pick.Fourth != null && pick.Fifth != null && pick.Sixth != null && pick.Seventh != null && pick.Eighth == null)
            {
                pick.Eighth = instBazooka.gameObject;
                pH.ResetWeapons();
                pH.Swipe();
            }
        }

        // Follows the launcher block step by step with the shotgun's Buy flag, ammo key, ShotGun
        // animator bool, Player flag and pose. If the launcher was also restored, the shotgun
        // takes the next free slot and its flags replace the launcher's.
        if (PlayerPrefs.GetInt("RoundShotgun") == 1)
        {
            pH.swipes += 1;
            GameObject.Find("PlayGui").GetComponent<Buy>().shotgunBought = true;
            GameObject instShotgun = Instantiate(shotgun);
            pH.theShotgun = instShotgun;
            instShotgun.transform.parent = GameObject.Find("M_Arm").transform;
            pick.shotgun = true;
            pick.shotgunAmmo = PlayerPrefs.GetFloat("RoundShotgunAmmo");
            instShotgun.gameObject.GetComponent<Collider2D>().enabled = false;
            pick.anim.SetBool("Bazooka", false);
            pick.anim.SetBool("Equipped", false);
            pick.anim.SetBool("ShotGun", true);
            pick.anim.SetBool("WaterGun", false);
            pick.anim.SetBool("MachineGun", false);
            pick.anim.SetBool("Granade", false);
            pick.anim.SetBool("Staff", false);
            pick.anim.SetBool("Boomerang", false);
            player.Shotgun = true;
            player.Bazooka = false;
            pick.Sword = false;
            player.Staff = false;
            player.Watergun = false;
            player.Granade = false;
            player.Boomerang = false;
            player.Machinegun = false;
            instShotgun.gameObject.transform.localPosition = new Vector3(0.1f, -0.65f, 0);
            // Scale here is not uniform (0.17, 0.23, 1), unlike the uniform scales of the other
            // weapons.
            instShotgun.gameObject.transform.localScale = new Vector3(0.17f, 0.23f, 1);
            instShotgun.gameObject.transform.localEulerAngles = new Vector3(0f, 0f, -90f);
            // Enables the shotgun item on PlayerHealth; pH.shotgun must be assigned.
            pH.shotgun.enabled = true;
            pH.ammoEmpty.enabled = false;
            // Same first-empty slot search as the launcher block. Example: with only the launcher
            // restored into First, the shotgun lands in Second.
            if (pick.First == null)
            {
                pick.First = instShotgun.gameObject;
                pH.ResetWeapons();
                pH.Swipe();
            }
            else if (pick.First != null && pick.Second == null)
            {
                pick.Second = instShotgun.gameObject;
                pH.ResetWeapons();
                pH.Swipe();
            }
            else if (pick.First != null && pick.Second != null && pick.Third == null)
            {
                pick.Third = instShotgun.gameObject;
                pH.ResetWeapons();
                pH.Swipe();
            }
            else if (pick.First != null && pick.Second != null && pick.Third != null && pick.Fourth == null)
            {
                pick.Fourth = instShotgun.gameObject;
                pH.ResetWeapons();
                pH.Swipe();
            }
            else if (pick.First != null && pick.Second != null && pick.Third != null && pick.Fourth != null && pick.Fifth == null)
            {
                pick.Fifth = instShotgun.gameObject;
                pH.ResetWeapons();
                pH.Swipe();
            }
            else if (pick.First != null && pick.Second != null && pick.Third != null && pick.Fourth != null && pick.Fifth != null && pick.Sixth == null)
            {
                pick.Sixth = instShotgun.gameObject;
                pH.ResetWeapons();
                pH.Swipe();
            }
            else if (pick.First != null && pick.Second != null && pick.Third != null && pick.Fourth != null && pick.Fifth != null && pick.Sixth != null && pick.Seventh == null)
            {
                pick.Seventh = instShotgun.gameObject;
                pH.ResetWeapons();
                pH.Swipe();
            }
            else if (pick.First != null && pick.Second != null && pick.Third != null && pick.Fourth != null && pick.Fifth != null && pick.Sixth != null && pick.Seventh != null && pick.Eighth == null)
            {
                pick.Eighth = instShotgun.gameObject;
                pH.ResetWeapons();
                pH.Swipe();
            }
        }

        // Staff block, the same steps with the staff's key, Buy flag, Staff animator bool and
        // Player flag; it runs third, before machinegun.
        if (PlayerPrefs.GetInt("RoundStaff") == 1)
        {
            pH.swipes += 1;
            GameObject.Find("PlayGui").GetComponent<Buy>().staffBought = true;
            GameObject instStaff = Instantiate(staff);
            pH.theStaff = instStaff;
            instStaff.transform.parent = GameObject.Find("M_Arm").transform;
            pick.staff = true;
            // Ammo is read from the same key RoundApplyNumbers already applied, so the value
            // written here matches.
            pick.staffAmmo = PlayerPrefs.GetFloat("RoundStaffAmmo");
            instStaff.gameObject.GetComponent<Collider2D>().enabled = false;
            pick.anim.SetBool("Bazooka", false);
            pick.anim.SetBool("Equipped", false);
            pick.anim.SetBool("ShotGun", false);
            pick.anim.SetBool("WaterGun", false);
            pick.anim.SetBool("MachineGun", false);
            pick.anim.SetBool("Granade", false);
            pick.anim.SetBool("Staff", true);
            pick.anim.SetBool("Boomerang", false);
            player.Shotgun = false;
            player.Bazooka = false;
            pick.Sword = false;
            player.Staff = true;
            player.Watergun = false;
            player.Granade = false;
            player.Boomerang = false;
            player.Machinegun = false;
            instStaff.gameObject.transform.localPosition = new Vector3(0f, -0.55f, 0);
            instStaff.gameObject.transform.localScale = new Vector3(0.45f, 0.45f, 0.45f);
            // The staff is the only weapon turned about y as well as z.
            instStaff.gameObject.transform.localEulerAngles = new Vector3(0f, 180f, 75.2f);
            pH.staff.enabled = true;
            pH.ammoEmpty.enabled = false;
            // First-empty slot search again. Example: staff as the only owned weapon on an empty
            // Pickup lands in First.
            if (pick.First == null)
            {
                pick.First = instStaff.gameObject;
                pH.ResetWeapons();
                pH.Swipe();
            }
            else if (pick.First != null && pick.Second == null)
            {
                pick.Second = instStaff.gameObject;
                pH.ResetWeapons();
                pH.Swipe();
            }
            else if (pick.First != null && pick.Second != null && pick.Third == null)
            {
                pick.Third = instStaff.gameObject;
                pH.ResetWeapons();
                pH.Swipe();
            }
            else if (pick.First != null && pick.Second != null && pick.Third != null && pick.Fourth == null)
            {
                pick.Fourth = instStaff.gameObject;
                pH.ResetWeapons();
                pH.Swipe();
            }
            else if (pick.First != null && pick.Second != null && pick.Third != null && pick.Fourth != null && pick.Fifth == null)
            {
                pick.Fifth = instStaff.gameObject;
                pH.ResetWeapons();
                pH.Swipe();
            }
            else if (pick.First != null && pick.Second != null && pick.Third != null && pick.Fourth != null && pick.Fifth != null && pick.Sixth == null)
            {
                pick.Sixth = instStaff.gameObject;
                pH.ResetWeapons();
                pH.Swipe();
            }
            else if (pick.First != null && pick.Second != null && pick.Third != null && pick.Fourth != null && pick.Fifth != null && pick.Sixth != null && pick.Seventh == null)
            {
                pick.Seventh = instStaff.gameObject;
                pH.ResetWeapons();
                pH.Swipe();
            }
            else if (pick.First != null && pick.Second != null && pick.Third != null && pick.Fourth != null && pick.Fifth != null && pick.Sixth != null && pick.Seventh != null && pick.Eighth == null)
            {
                pick.Eighth = instStaff.gameObject;
                pH.ResetWeapons();
                pH.Swipe();
            }
        }

        // The machinegun runs fourth, not in the order the fields are declared. Block order sets
        // slot order: with staff and machinegun owned on an empty Pickup, staff takes First and
        // machinegun takes Second.
        if (PlayerPrefs.GetInt("RoundMachinegun") == 1)
        {
            pH.swipes += 1;
            GameObject.Find("PlayGui").GetComponent<Buy>().machinegunBought = true;
            GameObject instMachinegun = Instantiate(machinegun);
            pH.theMachinegun = instMachinegun;
            instMachinegun.transform.parent = GameObject.Find("M_Arm").transform;
            pick.machinegun = true;
            // Restores the machinegun ammo from RoundMachinegunAmmo, the last of the five ammo
            // keys SetRound writes.
            pick.machinegunAmmo = PlayerPrefs.GetFloat("RoundMachinegunAmmo");
            instMachinegun.gameObject.GetComponent<Collider2D>().enabled = false;
            pick.anim.SetBool("Bazooka", false);
            pick.anim.SetBool("Equipped", false);
            pick.anim.SetBool("ShotGun", false);
            pick.anim.SetBool("WaterGun", false);
            pick.anim.SetBool("MachineGun", true);
            pick.anim.SetBool("Granade", false);
            pick.anim.SetBool("Staff", false);
            pick.anim.SetBool("Boomerang", false);
            player.Shotgun = false;
            player.Bazooka = false;
            pick.Sword = false;
            player.Staff = false;
            player.Watergun = false;
            player.Granade = false;
            player.Boomerang = false;
            player.Machinegun = true;
            instMachinegun.gameObject.transform.localPosition = new Vector3(0.26f, -0.75f, 0);
            instMachinegun.gameObject.transform.localScale = new Vector3(0.3f, 0.3f, 0.3f);
            instMachinegun.gameObject.transform.localEulerAngles = new Vector3(0f, 0f, 3.45f);
            pH.machinegun.enabled = true;
            pH.ammoEmpty.enabled = false;
            // Same slot search; after three earlier owned weapons on an empty Pickup, the
            // machinegun lands in Fourth.
            if (pick.First == null)
            {
                pick.First = instMachinegun.gameObject;
                pH.ResetWeapons();
                pH.Swipe();
            }
            else if (pick.First != null && pick.Second == null)
            {
                pick.Second = instMachinegun.gameObject;
                pH.ResetWeapons();
                pH.Swipe();
            }
            else if (pick.First != null && pick.Second != null && pick.Third == null)
            {
                pick.Third = instMachinegun.gameObject;
                pH.ResetWeapons();
                pH.Swipe();
            }
            else if (pick.First != null && pick.Second != null && pick.Third != null && pick.Fourth == null)
            {
                pick.Fourth = instMachinegun.gameObject;
                pH.ResetWeapons();
                pH.Swipe();
            }
            else if (pick.First != null && pick.Second != null && pick.Third != null && pick.Fourth != null && pick.Fifth == null)
            {
                pick.Fifth = instMachinegun.gameObject;
                pH.ResetWeapons();
                pH.Swipe();
            }
            else if (pick.First != null && pick.Second != null && pick.Third != null && pick.Fourth != null && pick.Fifth != null && pick.Sixth == null)
            {
                pick.Sixth = instMachinegun.gameObject;
                pH.ResetWeapons();
                pH.Swipe();
            }
            else if (pick.First != null && pick.Second != null && pick.Third != null && pick.Fourth != null && pick.Fifth != null && pick.Sixth != null && pick.Seventh == null)
            {
                pick.Seventh = instMachinegun.gameObject;
                pH.ResetWeapons();
                pH.Swipe();
            }
            else if (pick.First != null && pick.Second != null && pick.Third != null && pick.Fourth != null && pick.Fifth != null && pick.Sixth != null && pick.Seventh != null && pick.Eighth == null)
            {
                pick.Eighth = instMachinegun.gameObject;
                pH.ResetWeapons();
                pH.Swipe();
            }
        }

        // Unlike the other blocks, this one sets no Pickup ownership flag and restores no ammo,
        // because neither snapshot holds a boomerang ammo key. It disables ammoEmpty before
        // enabling pH.boomerang rather than after.
        if (PlayerPrefs.GetInt("RoundBoomerang") == 1)
        {
            pH.swipes += 1;
            GameObject.Find("PlayGui").GetComponent<Buy>().boomerangBought = true;
            GameObject instBoomerang = Instantiate(boomerang);
            pH.theBoomerang = instBoomerang;
            instBoomerang.transform.parent = GameObject.Find("M_Arm").transform;
            instBoomerang.gameObject.GetComponent<Collider2D>().enabled = false;
            pick.anim.SetBool("Bazooka", false);
            pick.anim.SetBool("Equipped", false);
            pick.anim.SetBool("ShotGun", false);
            pick.anim.SetBool("WaterGun", false);
            pick.anim.SetBool("MachineGun", false);
            pick.anim.SetBool("Granade", false);
            pick.anim.SetBool("Staff", false);
            pick.anim.SetBool("Boomerang", true);
            player.Shotgun = false;
            player.Bazooka = false;
            pick.Sword = false;
            player.Staff = false;
            player.Watergun = false;
            player.Granade = false;
            player.Boomerang = true;
            player.Machinegun = false;
            instBoomerang.gameObject.transform.localPosition = new Vector3(0.26f, -0.755f, 0);
            instBoomerang.gameObject.transform.localScale = new Vector3(0.23f, 0.23f, 0.23f);
            // Zero rotation: the boomerang keeps the arm's orientation.
            instBoomerang.gameObject.transform.localEulerAngles = new Vector3(0, 0, 0);
            pH.ammoEmpty.enabled = false;
            pH.boomerang.enabled = true;
            // Same first-empty slot search as the other weapons.
            if (pick.First == null)
            {
                pick.First = instBoomerang.gameObject;
                pH.ResetWeapons();
                pH.Swipe();
            }
            else if (pick.First != null && pick.Second == null)
            {
                pick.Second = instBoomerang.gameObject;
                pH.ResetWeapons();
                pH.Swipe();
            }
            else if (pick.First != null && pick.Second != null && pick.Third == null)
            {
                pick.Third = instBoomerang.gameObject;
                pH.ResetWeapons();
                pH.Swipe();
            }
            else if (pick.First != null && pick.Second != null && pick.Third != null && pick.Fourth == null)
            {
                pick.Fourth = instBoomerang.gameObject;
                pH.ResetWeapons();
                pH.Swipe();
            }
            else if (pick.First != null && pick.Second != null && pick.Third != null && pick.Fourth != null && pick.Fifth == null)
            {
                pick.Fifth = instBoomerang.gameObject;
                pH.ResetWeapons();
                pH.Swipe();
            }
            else if (pick.First != null && pick.Second != null && pick.Third != null && pick.Fourth != null && pick.Fifth != null && pick.Sixth == null)
            {
                pick.Sixth = instBoomerang.gameObject;
                pH.ResetWeapons();
                pH.Swipe();
            }
            else if (pick.First != null && pick.Second != null && pick.Third != null && pick.Fourth != null && pick.Fifth != null && pick.Sixth != null && pick.Seventh == null)
            {
                pick.Seventh = instBoomerang.gameObject;
                pH.ResetWeapons();
                pH.Swipe();
            }
            else if (pick.First != null && pick.Second != null && pick.Third != null && pick.Fourth != null && pick.Fifth != null && pick.Sixth != null && pick.Seventh != null && pick.Eighth == null)
            {
                pick.Eighth = instBoomerang.gameObject;
                pH.ResetWeapons();
                pH.Swipe();
            }
        }

        // Granade runs last, so when it is owned its animator bool and Player flag are the
        // equipped state left by this method's direct writes, whatever ResetWeapons and Swipe did
        // in earlier blocks.
        if (PlayerPrefs.GetInt("RoundGranade") == 1)
        {
            pH.swipes += 1;
            GameObject.Find("PlayGui").GetComponent<Buy>().granadeBought = true;
            GameObject instGranade = Instantiate(granade);
            pH.theGranade = instGranade;
            instGranade.transform.parent = GameObject.Find("M_Arm").transform;
            pick.granade = true;
            // Granade ammo comes from RoundGranadeAmmo, already applied once by RoundApplyNumbers.
            pick.granadeAmmo = PlayerPrefs.GetFloat("RoundGranadeAmmo");
            instGranade.gameObject.GetComponent<Collider2D>().enabled = false;
            pick.anim.SetBool("Bazooka", false);
            pick.anim.SetBool("Equipped", false);
            pick.anim.SetBool("ShotGun", false);
            pick.anim.SetBool("WaterGun", false);
            pick.anim.SetBool("MachineGun", false);
            pick.anim.SetBool("Granade", true);
            pick.anim.SetBool("Staff", false);
            pick.anim.SetBool("Boomerang", false);
            player.Shotgun = false;
            player.Bazooka = false;
            pick.Sword = false;
            player.Staff = false;
            player.Watergun = false;
            player.Granade = true;
            player.Boomerang = false;
            player.Machinegun = false;
            instGranade.gameObject.transform.localPosition = new Vector3(0.058f, -0.483f, 0);
            instGranade.gameObject.transform.localScale = new Vector3(0.19f, 0.19f, 0.19f);
            instGranade.gameObject.transform.localEulerAngles = new Vector3(0, 0, 300f);
            pH.granade.enabled = true;
            pH.ammoEmpty.enabled = false;
            // Last slot search of the method. With all six weapons owned on an empty Pickup, the
            // granade lands in Sixth, and Seventh and Eighth stay empty.
            if (pick.First == null)
            {
                pick.First = instGranade.gameObject;
                pH.ResetWeapons();
                pH.Swipe();
            }
            else if (pick.First != null && pick.Second == null)
            {
                pick.Second = instGranade.gameObject;
                pH.ResetWeapons();
                pH.Swipe();
            }
            else if (pick.First != null && pick.Second != null && pick.Third == null)
            {
                pick.Third = instGranade.gameObject;
                pH.ResetWeapons();
                pH.Swipe();
            }
            else if (pick.First != null && pick.Second != null && pick.Third != null && pick.Fourth == null)
            {
                pick.Fourth = instGranade.gameObject;
                pH.ResetWeapons();
                pH.Swipe();
            }
            else if (pick.First != null && pick.Second != null && pick.Third != null && pick.Fourth != null && pick.Fifth == null)
            {
                pick.Fifth = instGranade.gameObject;
                pH.ResetWeapons();
                pH.Swipe();
            }
            else if (pick.First != null && pick.Second != null && pick.Third != null && pick.Fourth != null && pick.Fifth != null && pick.Sixth == null)
            {
                pick.Sixth = instGranade.gameObject;
                pH.ResetWeapons();
                pH.Swipe();
            }
            else if (pick.First != null && pick.Second != null && pick.Third != null && pick.Fourth != null && pick.Fifth != null && pick.Sixth != null && pick.Seventh == null)
            {
                pick.Seventh = instGranade.gameObject;
                pH.ResetWeapons();
                pH.Swipe();
            }
            else if (pick.First != null && pick.Second != null && pick.Third != null && pick.Fourth != null && pick.Fifth != null && pick.Sixth != null && pick.Seventh != null && pick.Eighth == null)
            {
                pick.Eighth = instGranade.gameObject;
                pH.ResetWeapons();
                pH.Swipe();
            }
        }
    }
    /// <summary>
    /// Same as RoundApplyNumbers but reads the Level keys, restoring the numbers SetLevel saved. It
    /// writes all five ammo counts, both health values, the level, the two labels, score, money and
    /// wave count.
    /// </summary>
    public void LevelApplyNumbers()
    {
        GameObject.Find("MrDoodle").GetComponent<Pickup>().bazookaAmmo = PlayerPrefs.GetFloat("LevelLauncherAmmo");
        GameObject.Find("MrDoodle").GetComponent<Pickup>().shotgunAmmo = PlayerPrefs.GetFloat("LevelShotgunAmmo");
        GameObject.Find("MrDoodle").GetComponent<Pickup>().staffAmmo = PlayerPrefs.GetFloat("LevelStaffAmmo");
        GameObject.Find("MrDoodle").GetComponent<Pickup>().granadeAmmo = PlayerPrefs.GetFloat("LevelGranadeAmmo");
        GameObject.Find("MrDoodle").GetComponent<Pickup>().machinegunAmmo = PlayerPrefs.GetFloat("LevelMachinegunAmmo");

        // Assigned before the labels below are built from these values.
        GameObject.Find("MrDoodle").GetComponent<PlayerHealth>().health = PlayerPrefs.GetFloat("LevelHealth");
        GameObject.Find("MrDoodle").GetComponent<PlayerHealth>().maxhealth = PlayerPrefs.GetFloat("LevelMaxHealth");
        GameObject.Find("MrDoodle").GetComponent<PlayerHealth>().level = PlayerPrefs.GetInt("LevelLevelUps");
        // Label text is taken from the component after assignment, as in the Round version.
        GameObject.Find("MrDoodle").GetComponent<PlayerHealth>().healthpoints.text = "" + GameObject.Find("MrDoodle").GetComponent<PlayerHealth>().health.ToString();
        GameObject.Find("MrDoodle").GetComponent<PlayerHealth>().levelPoints.text = "" + GameObject.Find("MrDoodle").GetComponent<PlayerHealth>().level.ToString();

        // ScoreManager and SpawnManager must both be on the object named SpawnManager.
        GameObject.Find("SpawnManager").GetComponent<ScoreManager>().CurrentScore = PlayerPrefs.GetInt("LevelScore");
        GameObject.Find("SpawnManager").GetComponent<ScoreManager>().money = PlayerPrefs.GetInt("LevelMoney");
        // Restores the wave from LevelRoundNumber, the key ClickedContinue matches exactly against
        // 0, 5, 10, 15 and 20.
        GameObject.Find("SpawnManager").GetComponent<SpawnManager>().waveCount = PlayerPrefs.GetInt("LevelRoundNumber");
    }
    /// <summary>
    /// Same rebuild as RoundApplyWeapons, reading LevelLauncher and the other Level ownership and
    /// ammo keys. Blocks, poses, slot search and block order are the same, so any change to a
    /// weapon's setup must be made in both methods to keep the two restores alike.
    /// </summary>
    public void LevelApplyWeapons()
    {
        // The prefabs are reloaded into the shared fields, so calling this after RoundApplyWeapons
        // simply replaces the same handles.
        rocket = Resources.Load("Weapons/Rocket/Pencil Launcher") as GameObject;
        shotgun = Resources.Load("Weapons/Shotgun/Shotgun") as GameObject;
        staff = Resources.Load("Weapons/Staff/Staff") as GameObject;
        boomerang = Resources.Load("Weapons/Boomerang/Boomerang") as GameObject;
        granade = Resources.Load("Weapons/Granade/Granade") as GameObject;
        machinegun = Resources.Load("Weapons/Machinegun/MachineGun") as GameObject;

        // Caches are refreshed from MrDoodle, so this method does not depend on an earlier Round
        // call.
        pick = GameObject.Find("MrDoodle").GetComponent<Pickup>();
        pH = GameObject.Find("MrDoodle").GetComponent<PlayerHealth>();
        player = GameObject.Find("MrDoodle").GetComponent<Player>();

        // Launcher block; only a stored 1 in LevelLauncher counts as owned.
        if (PlayerPrefs.GetInt("LevelLauncher") == 1)
        {
            // Calling both apply methods in one scene would add to swipes twice and instantiate
            // each owned weapon twice, since neither method checks what the player already holds.
            pH.swipes += 1;
            GameObject.Find("PlayGui").GetComponent<Buy>().bazookaBought = true;
            GameObject instBazooka = Instantiate(rocket);
            pH.theLauncher = instBazooka;
            // Parenting keeps the world pose; the local pose set below places the weapon on the
            // arm.
            instBazooka.transform.parent = GameObject.Find("M_Arm").transform;
            pick.bazooka = true;
            pick.bazookaAmmo = PlayerPrefs.GetFloat("LevelLauncherAmmo");
            instBazooka.gameObject.GetComponent<Collider2D>().enabled = false;
            pick.anim.SetBool("Bazooka", true);
            pick.anim.SetBool("Equipped", false);
            pick.anim.SetBool("ShotGun", false);
            pick.anim.SetBool("WaterGun", false);
            pick.anim.SetBool("MachineGun", false);
            pick.anim.SetBool("Granade", false);
            pick.anim.SetBool("Staff", false);
            pick.anim.SetBool("Boomerang", false);
            player.Shotgun = false;
            player.Bazooka = true;
            pick.Sword = false;
            player.Staff = false;
            player.Watergun = false;
            player.Granade = false;
            player.Boomerang = false;
            player.Machinegun = false;
            instBazooka.gameObject.transform.localPosition = new Vector3(0.29f, -0.35f, 0);
            instBazooka.gameObject.transform.localScale = new Vector3(1f, 1f, 1f);
            instBazooka.gameObject.transform.localEulerAngles = new Vector3(0f, 0f, 160f);
            pH.launcher.enabled = true;
            pH.ammoEmpty.enabled = false;
            // First-empty slot search over First through Eighth, the same as in the Round version.
            if (pick.First == null)
            {
                pick.First = instBazooka.gameObject;
                pH.ResetWeapons();
                pH.Swipe();
            }
            else if (pick.First != null && pick.Second == null)
            {
                pick.Second = instBazooka.gameObject;
                pH.ResetWeapons();
                pH.Swipe();
            }
            else if (pick.First != null && pick.Second != null && pick.Third == null)
            {
                pick.Third = instBazooka.gameObject;
                pH.ResetWeapons();
                pH.Swipe();
            }
            else if (pick.First != null && pick.Second != null && pick.Third != null && pick.Fourth == null)
            {
                pick.Fourth = instBazooka.gameObject;
                pH.ResetWeapons();
                pH.Swipe();
            }
            else if (pick.First != null && pick.Second != null && pick.Third != null && pick.Fourth != null && pick.Fifth == null)
            {
                pick.Fifth = instBazooka.gameObject;
                pH.ResetWeapons();
                pH.Swipe();
            }
            else if (pick.First != null && pick.Second != null && pick.Third != null && pick.Fourth != null && pick.Fifth != null && pick.Sixth == null)
            {
                pick.Sixth = instBazooka.gameObject;
                pH.ResetWeapons();
                pH.Swipe();
            }
            else if (pick.First != null && pick.Second != null && pick.Third != null && pick.Fourth != null && pick.Fifth != null && pick.Sixth != null && pick.Seventh == null)
            {
                pick.Seventh = instBazooka.gameObject;
                pH.ResetWeapons();
                pH.Swipe();
            }
            else if (pick.First != null && pick.Second != null && pick.Third != null && pick.Fourth != null && pick.Fifth != null && pick.Sixth != null && pick.Seventh != null && pick.Eighth == null)
            {
                pick.Eighth = instBazooka.gameObject;
                pH.ResetWeapons();
                pH.Swipe();
            }
        }

        // Shotgun block, running second as in the Round version.
        if (PlayerPrefs.GetInt("LevelShotgun") == 1)
        {
            pH.swipes += 1;
            GameObject.Find("PlayGui").GetComponent<Buy>().shotgunBought = true;
            GameObject instShotgun = Instantiate(shotgun);
            pH.theShotgun = instShotgun;
            instShotgun.transform.parent = GameObject.Find("M_Arm").transform;
            pick.shotgun = true;
            pick.shotgunAmmo = PlayerPrefs.GetFloat("LevelShotgunAmmo");
            instShotgun.gameObject.GetComponent<Collider2D>().enabled = false;
            pick.anim.SetBool("Bazooka", false);
            pick.anim.SetBool("Equipped", false);
            pick.anim.SetBool("ShotGun", true);
            pick.anim.SetBool("WaterGun", false);
            pick.anim.SetBool("MachineGun", false);
            pick.anim.SetBool("Granade", false);
            pick.anim.SetBool("Staff", false);
            pick.anim.SetBool("Boomerang", false);
            player.Shotgun = true;
            player.Bazooka = false;
            pick.Sword = false;
            player.Staff = false;
            player.Watergun = false;
            player.Granade = false;
            player.Boomerang = false;
            player.Machinegun = false;
            instShotgun.gameObject.transform.localPosition = new Vector3(0.1f, -0.65f, 0);
            instShotgun.gameObject.transform.localScale = new Vector3(0.17f, 0.23f, 1);
            instShotgun.gameObject.transform.localEulerAngles = new Vector3(0f, 0f, -90f);
            pH.shotgun.enabled = true;
            pH.ammoEmpty.enabled = false;
            // Same slot search; after a launcher in First, the shotgun lands in Second.
            if (pick.First == null)
            {
                pick.First = instShotgun.gameObject;
                pH.ResetWeapons();
                pH.Swipe();
            }
            else if (pick.First != null && pick.Second == null)
            {
                pick.Second = instShotgun.gameObject;
                pH.ResetWeapons();
                pH.Swipe();
            }
            else if (pick.First != null && pick.Second != null && pick.Third == null)
            {
                pick.Third = instShotgun.gameObject;
                pH.ResetWeapons();
                pH.Swipe();
            }
            else if (pick.First != null && pick.Second != null && pick.Third != null && pick.Fourth == null)
            {
                pick.Fourth = instShotgun.gameObject;
                pH.ResetWeapons();
                pH.Swipe();
            }
            else if (pick.First != null && pick.Second != null && pick.Third != null && pick.Fourth != null && pick.Fifth == null)
            {
                pick.Fifth = instShotgun.gameObject;
                pH.ResetWeapons();
                pH.Swipe();
            }
            else if (pick.First != null && pick.Second != null && pick.Third != null && pick.Fourth != null && pick.Fifth != null && pick.Sixth == null)
            {
                pick.Sixth = instShotgun.gameObject;
                pH.ResetWeapons();
                pH.Swipe();
            }
            else if (pick.First != null && pick.Second != null && pick.Third != null && pick.Fourth != null && pick.Fifth != null && pick.Sixth != null && pick.Seventh == null)
            {
                pick.Seventh = instShotgun.gameObject;
                pH.ResetWeapons();
                pH.Swipe();
            }
            else if (pick.First != null && pick.Second != null && pick.Third != null && pick.Fourth != null && pick.Fifth != null && pick.Sixth != null && pick.Seventh != null && pick.Eighth == null)
            {
                pick.Eighth = instShotgun.gameObject;
                pH.ResetWeapons();
                pH.Swipe();
            }
        }

        // Staff block, third in order.
        if (PlayerPrefs.GetInt("LevelStaff") == 1)
        {
            pH.swipes += 1;
            GameObject.Find("PlayGui").GetComponent<Buy>().staffBought = true;
            GameObject instStaff = Instantiate(staff);
            pH.theStaff = instStaff;
            instStaff.transform.parent = GameObject.Find("M_Arm").transform;
            pick.staff = true;
            pick.staffAmmo = PlayerPrefs.GetFloat("LevelStaffAmmo");
            instStaff.gameObject.GetComponent<Collider2D>().enabled = false;
            pick.anim.SetBool("Bazooka", false);
            pick.anim.SetBool("Equipped", false);
            pick.anim.SetBool("ShotGun", false);
            pick.anim.SetBool("WaterGun", false);
            pick.anim.SetBool("MachineGun", false);
            pick.anim.SetBool("Granade", false);
            pick.anim.SetBool("Staff", true);
            pick.anim.SetBool("Boomerang", false);
            player.Shotgun = false;
            player.Bazooka = false;
            pick.Sword = false;
            player.Staff = true;
            player.Watergun = false;
            player.Granade = false;
            player.Boomerang = false;
            player.Machinegun = false;
            instStaff.gameObject.transform.localPosition = new Vector3(0f, -0.55f, 0);
            instStaff.gameObject.transform.localScale = new Vector3(0.45f, 0.45f, 0.45f);
            instStaff.gameObject.transform.localEulerAngles = new Vector3(0f, 180f, 75.2f);
            pH.staff.enabled = true;
            pH.ammoEmpty.enabled = false;
            // Same slot search over the eight Pickup slots.
            if (pick.First == null)
            {
                pick.First = instStaff.gameObject;
                pH.ResetWeapons();
                pH.Swipe();
            }
            else if (pick.First != null && pick.Second == null)
            {
                pick.Second = instStaff.gameObject;
                pH.ResetWeapons();
                pH.Swipe();
            }
            else if (pick.First != null && pick.Second != null && pick.Third == null)
            {
                pick.Third = instStaff.gameObject;
                pH.ResetWeapons();
                pH.Swipe();
            }
            else if (pick.First != null && pick.Second != null && pick.Third != null && pick.Fourth == null)
            {
                pick.Fourth = instStaff.gameObject;
                pH.ResetWeapons();
                pH.Swipe();
            }
            else if (pick.First != null && pick.Second != null && pick.Third != null && pick.Fourth != null && pick.Fifth == null)
            {
                pick.Fifth = instStaff.gameObject;
                pH.ResetWeapons();
                pH.Swipe();
            }
            else if (pick.First != null && pick.Second != null && pick.Third != null && pick.Fourth != null && pick.Fifth != null && pick.Sixth == null)
            {
                pick.Sixth = instStaff.gameObject;
                pH.ResetWeapons();
                pH.Swipe();
            }
            else if (pick.First != null && pick.Second != null && pick.Third != null && pick.Fourth != null && pick.Fifth != null && pick.Sixth != null && pick.Seventh == null)
            {
                pick.Seventh = instStaff.gameObject;
                pH.ResetWeapons();
                pH.Swipe();
            }
            else if (pick.First != null && pick.Second != null && pick.Third != null && pick.Fourth != null && pick.Fifth != null && pick.Sixth != null && pick.Seventh != null && pick.Eighth == null)
            {
                pick.Eighth = instStaff.gameObject;
                pH.ResetWeapons();
                pH.Swipe();
            }
        }

        // Machinegun block, fourth in order, before boomerang and granade.
        if (PlayerPrefs.GetInt("LevelMachinegun") == 1)
        {
            pH.swipes += 1;
            GameObject.Find("PlayGui").GetComponent<Buy>().machinegunBought = true;
            GameObject instMachinegun = Instantiate(machinegun);
            pH.theMachinegun = instMachinegun;
            instMachinegun.transform.parent = GameObject.Find("M_Arm").transform;
            pick.machinegun = true;
            pick.machinegunAmmo = PlayerPrefs.GetFloat("LevelMachinegunAmmo");
            instMachinegun.gameObject.GetComponent<Collider2D>().enabled = false;
            pick.anim.SetBool("Bazooka", false);
            pick.anim.SetBool("Equipped", false);
            pick.anim.SetBool("ShotGun", false);
            pick.anim.SetBool("WaterGun", false);
            pick.anim.SetBool("MachineGun", true);
            pick.anim.SetBool("Granade", false);
            pick.anim.SetBool("Staff", false);
            pick.anim.SetBool("Boomerang", false);
            player.Shotgun = false;
            player.Bazooka = false;
            pick.Sword = false;
            player.Staff = false;
            player.Watergun = false;
            player.Granade = false;
            player.Boomerang = false;
            player.Machinegun = true;
            instMachinegun.gameObject.transform.localPosition = new Vector3(0.26f, -0.75f, 0);
            instMachinegun.gameObject.transform.localScale = new Vector3(0.3f, 0.3f, 0.3f);
            instMachinegun.gameObject.transform.localEulerAngles = new Vector3(0f, 0f, 3.45f);
            pH.machinegun.enabled = true;
            pH.ammoEmpty.enabled = false;
            // Same slot search; a full set of eight skips placement and leaves the instance
            // unslotted.
            if (pick.First == null)
            {
                pick.First = instMachinegun.gameObject;
                pH.ResetWeapons();
                pH.Swipe();
            }
            else if (pick.First != null && pick.Second == null)
            {
                pick.Second = instMachinegun.gameObject;
                pH.ResetWeapons();
                pH.Swipe();
            }
            else if (pick.First != null && pick.Second != null && pick.Third == null)
            {
                pick.Third = instMachinegun.gameObject;
                pH.ResetWeapons();
                pH.Swipe();
            }
            else if (pick.First != null && pick.Second != null && pick.Third != null && pick.Fourth == null)
            {
                pick.Fourth = instMachinegun.gameObject;
                pH.ResetWeapons();
                pH.Swipe();
            }
            else if (pick.First != null && pick.Second != null && pick.Third != null && pick.Fourth != null && pick.Fifth == null)
            {
                pick.Fifth = instMachinegun.gameObject;
                pH.ResetWeapons();
                pH.Swipe();
            }
            else if (pick.First != null && pick.Second != null && pick.Third != null && pick.Fourth != null && pick.Fifth != null && pick.Sixth == null)
            {
                pick.Sixth = instMachinegun.gameObject;
                pH.ResetWeapons();
                pH.Swipe();
            }
            else if (pick.First != null && pick.Second != null && pick.Third != null && pick.Fourth != null && pick.Fifth != null && pick.Sixth != null && pick.Seventh == null)
            {
                pick.Seventh = instMachinegun.gameObject;
                pH.ResetWeapons();
                pH.Swipe();
            }
            else if (pick.First != null && pick.Second != null && pick.Third != null && pick.Fourth != null && pick.Fifth != null && pick.Sixth != null && pick.Seventh != null && pick.Eighth == null)
            {
                pick.Eighth = instMachinegun.gameObject;
                pH.ResetWeapons();
                pH.Swipe();
            }
        }

        // Boomerang block; as in the Round version, it sets no Pickup flag and restores no ammo.
        if (PlayerPrefs.GetInt("LevelBoomerang") == 1)
        {
            pH.swipes += 1;
            GameObject.Find("PlayGui").GetComponent<Buy>().boomerangBought = true;
            GameObject instBoomerang = Instantiate(boomerang);
            pH.theBoomerang = instBoomerang;
            instBoomerang.transform.parent = GameObject.Find("M_Arm").transform;
            instBoomerang.gameObject.GetComponent<Collider2D>().enabled = false;
            pick.anim.SetBool("Bazooka", false);
            pick.anim.SetBool("Equipped", false);
            pick.anim.SetBool("ShotGun", false);
            pick.anim.SetBool("WaterGun", false);
            pick.anim.SetBool("MachineGun", false);
            pick.anim.SetBool("Granade", false);
            pick.anim.SetBool("Staff", false);
            pick.anim.SetBool("Boomerang", true);
            player.Shotgun = false;
            player.Bazooka = false;
            pick.Sword = false;
            player.Staff = false;
            player.Watergun = false;
            player.Granade = false;
            player.Boomerang = true;
            player.Machinegun = false;
            instBoomerang.gameObject.transform.localPosition = new Vector3(0.26f, -0.755f, 0);
            instBoomerang.gameObject.transform.localScale = new Vector3(0.23f, 0.23f, 0.23f);
            instBoomerang.gameObject.transform.localEulerAngles = new Vector3(0, 0, 0);
            pH.ammoEmpty.enabled = false;
            pH.boomerang.enabled = true;
            // Same slot search over the eight Pickup slots.
            if (pick.First == null)
            {
                pick.First = instBoomerang.gameObject;
                pH.ResetWeapons();
                pH.Swipe();
            }
            else if (pick.First != null && pick.Second == null)
            {
                pick.Second = instBoomerang.gameObject;
                pH.ResetWeapons();
                pH.Swipe();
            }
            else if (pick.First != null && pick.Second != null && pick.Third == null)
            {
                pick.Third = instBoomerang.gameObject;
                pH.ResetWeapons();
                pH.Swipe();
            }
            else if (pick.First != null && pick.Second != null && pick.Third != null && pick.Fourth == null)
            {
                pick.Fourth = instBoomerang.gameObject;
                pH.ResetWeapons();
                pH.Swipe();
            }
            else if (pick.First != null && pick.Second != null && pick.Third != null && pick.Fourth != null && pick.Fifth == null)
            {
                pick.Fifth = instBoomerang.gameObject;
                pH.ResetWeapons();
                pH.Swipe();
            }
            else if (pick.First != null && pick.Second != null && pick.Third != null && pick.Fourth != null && pick.Fifth != null && pick.Sixth == null)
            {
                pick.Sixth = instBoomerang.gameObject;
                pH.ResetWeapons();
                pH.Swipe();
            }
            else if (pick.First != null && pick.Second != null && pick.Third != null && pick.Fourth != null && pick.Fifth != null && pick.Sixth != null && pick.Seventh == null)
            {
                pick.Seventh = instBoomerang.gameObject;
                pH.ResetWeapons();
                pH.Swipe();
            }
            else if (pick.First != null && pick.Second != null && pick.Third != null && pick.Fourth != null && pick.Fifth != null && pick.Sixth != null && pick.Seventh != null && pick.Eighth == null)
            {
                pick.Eighth = instBoomerang.gameObject;
                pH.ResetWeapons();
                pH.Swipe();
            }
        }

        // Granade block, last in order, so its direct animator and Player writes are the ones left
        // when it is owned.
        if (PlayerPrefs.GetInt("LevelGranade") == 1)
        {
            pH.swipes += 1;
            GameObject.Find("PlayGui").GetComponent<Buy>().granadeBought = true;
            GameObject instGranade = Instantiate(granade);
            pH.theGranade = instGranade;
            instGranade.transform.parent = GameObject.Find("M_Arm").transform;
            pick.granade = true;
            pick.granadeAmmo = PlayerPrefs.GetFloat("LevelGranadeAmmo");
            instGranade.gameObject.GetComponent<Collider2D>().enabled = false;
            pick.anim.SetBool("Bazooka", false);
            pick.anim.SetBool("Equipped", false);
            pick.anim.SetBool("ShotGun", false);
            pick.anim.SetBool("WaterGun", false);
            pick.anim.SetBool("MachineGun", false);
            pick.anim.SetBool("Granade", true);
            pick.anim.SetBool("Staff", false);
            pick.anim.SetBool("Boomerang", false);
            player.Shotgun = false;
            player.Bazooka = false;
            pick.Sword = false;
            player.Staff = false;
            player.Watergun = false;
            player.Granade = true;
            player.Boomerang = false;
            player.Machinegun = false;
            instGranade.gameObject.transform.localPosition = new Vector3(0.058f, -0.483f, 0);
            instGranade.gameObject.transform.localScale = new Vector3(0.19f, 0.19f, 0.19f);
            instGranade.gameObject.transform.localEulerAngles = new Vector3(0, 0, 300f);
            pH.granade.enabled = true;
            pH.ammoEmpty.enabled = false;
            // Final slot search; if no earlier weapon was restored and Pickup was empty, the
            // granade lands in First.
            if (pick.First == null)
            {
                pick.First = instGranade.gameObject;
                pH.ResetWeapons();
                pH.Swipe();
            }
            else if (pick.First != null && pick.Second == null)
            {
                pick.Second = instGranade.gameObject;
                pH.ResetWeapons();
                pH.Swipe();
            }
            else if (pick.First != null && pick.Second != null && pick.Third == null)
            {
                pick.Third = instGranade.gameObject;
                pH.ResetWeapons();
                pH.Swipe();
            }
            else if (pick.First != null && pick.Second != null && pick.Third != null && pick.Fourth == null)
            {
                pick.Fourth = instGranade.gameObject;
                pH.ResetWeapons();
                pH.Swipe();
            }
            else if (pick.First != null && pick.Second != null && pick.Third != null && pick.Fourth != null && pick.Fifth == null)
            {
                pick.Fifth = instGranade.gameObject;
                pH.ResetWeapons();
                pH.Swipe();
            }
            else if (pick.First != null && pick.Second != null && pick.Third != null && pick.Fourth != null && pick.Fifth != null && pick.Sixth == null)
            {
                pick.Sixth = instGranade.gameObject;
                pH.ResetWeapons();
                pH.Swipe();
            }
            else if (pick.First != null && pick.Second != null && pick.Third != null && pick.Fourth != null && pick.Fifth != null && pick.Sixth != null && pick.Seventh == null)
            {
                pick.Seventh = instGranade.gameObject;
                pH.ResetWeapons();
                pH.Swipe();
            }
            else if (pick.First != null && pick.Second != null && pick.Third != null && pick.Fourth != null && pick.Fifth != null && pick.Sixth != null && pick.Seventh != null && pick.Eighth == null)
            {
                pick.Eighth = instGranade.gameObject;
                pH.ResetWeapons();
                pH.Swipe();
            }
        }
    }
}
