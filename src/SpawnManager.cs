using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System.Collections;
using System.Collections.Generic;

public partial class SpawnManager : MonoBehaviour
{
	/// <summary>
	/// Order matters: index 0 is the top point and each following index is lower, so code that
	/// picks by index relies on this ordering in the Inspector.
	/// </summary>
	public GameObject[] spawnPoints; // How many spawn points we have. Goes in this order from top to bottom.

	/// <summary>
	/// Loaded from Resources in Start, so any value set in the Inspector is replaced.
	/// </summary>
	[HideInInspector]
	public AudioClip spawnsound;

	GameObject[] streetsEnemies;
	GameObject streetsMiniboss;
	GameObject[] skylineGroundEnemies;
	GameObject skylineMiniboss;
    GameObject jetpack;
	GameObject[] fieldEnemies;
	GameObject fieldMiniboss;
	GameObject[] castleEnemies;
	GameObject castleMiniboss;
	GameObject sniper, apocMiniboss;
	GameObject[] apocEnemies;
	GameObject smokePrefab;

	/// <summary>
	/// Filled from Resources in Start. These are the teleport or intro prefabs, not the bosses
	/// already in the scene.
	/// </summary>
	[HideInInspector]
	public GameObject punkBoss, alienBoss, dinoBoss, machineBoss, kingBoss;

	/// <summary>
	/// Looked up by name in Start, so a scene object called "BossSpawn" must be active at load.
	/// </summary>
	GameObject bossSpawn;

	/// <summary>
	/// Number of enemies spawned in one wave.
	/// </summary>
	public int hazardCount; // How many enemies there are per wave.
	[HideInInspector]
	public float spawnWait; // How much time between each spawn.
	/// <summary>
	/// Counts waves as they happen. Awake sets it to 0, so an Inspector value is not used as a
	/// limit.
	/// </summary>
	public int waveCount; // How many waves.

	[HideInInspector]
	public bool enemiesDestroyed;
	[HideInInspector]
	public bool punkBossSpawned, dinoBossSpawned, machineBossSpawned, alienBossSpawned, kingBossSpawned; // Has the bosses spawned yet
	/// <summary>
	/// Set through the PunkBack.punkDead event hooked up in Awake.
	/// </summary>
	public bool punkDead; // Boolean value to check if PunkBoss is dead.
	[HideInInspector]
	public bool dinoDead;
	[HideInInspector]
	public bool machineDead;
	[HideInInspector]
	public bool alienDead;
	[HideInInspector]
	public bool kingDead;

	[HideInInspector]
	public GameObject waveText; // Text object for waves.
	[HideInInspector]
	public Text waveNumber; // How many wave we are on.

	public int number;

	SpawnCounter sc;

	public bool kToChange;
	GameObject newSmoke; // This smoke object is used to shorten code.
	GameObject newSmoke2; // This smoke object is used to shorten code.
	GameObject newSmoke3; // This smoke object is used to shorten code.
	GameObject newSmoke4; // This smoke object is used to shorten code.
	GameObject newSmoke5; // This smoke object is used to shorten code.
	GameObject newSmoke6; // This smoke object is used to shorten code.
	GameObject newSmoke7; // This smoke object is used to shorten code.
	GameObject newSmoke8; // This smoke object is used to shorten code.
	GameObject newSmoke9; // This smoke object is used to shorten code.
	GameObject newSmoke10; // This smoke object is used to shorten code.
	GameObject newSmoke11; // This smoke object is used to shorten code.
	GameObject newSmoke12; // This smoke object is used to shorten code.
	GameObject newSmoke13; // This smoke object is used to shorten code.
	GameObject newSmoke14; // This smoke object is used to shorten code.
	GameObject newSmoke15; // This smoke object is used to shorten code.
	GameObject newSmoke16; // This smoke object is used to shorten code.
	GameObject newSmoke17; // This smoke object is used to shorten code.
	GameObject newSmoke18; // This smoke object is used to shorten code.
	GameObject newSmoke19; // This smoke object is used to shorten code.
	GameObject newSmoke20; // This smoke object is used to shorten code.
	GameObject newSmoke21; // This smoke object is used to shorten code.
	GameObject newSmoke22; // This smoke object is used to shorten code.
	GameObject newSmoke23; // This smoke object is used to shorten code.
	GameObject newSmoke24; // This smoke object is used to shorten code.
	GameObject newSmoke25; // This smoke object is used to shorten code.
	GameObject newSmoke26; // This smoke object is used to shorten code.
	GameObject newSmoke27; // This smoke object is used to shorten code.
	GameObject newSmoke28; // This smoke object is used to shorten code.
	GameObject newSmoke29; // This smoke object is used to shorten code.
	GameObject newSmoke30; // This smoke object is used to shorten code.
	GameObject newSmoke31; // This smoke object is used to shorten code.
	GameObject newSmoke32; // This smoke object is used to shorten code.
	GameObject newSmoke33; // This smoke object is used to shorten code.
	GameObject newSmoke34; // This smoke object is used to shorten code.
	GameObject newSmoke35; // This smoke object is used to shorten code.
	GameObject newSmoke36; // This smoke object is used to shorten code.
	GameObject newSmoke37; // This smoke object is used to shorten code.
	GameObject newSmoke38; // This smoke object is used to shorten code.
	GameObject newSmoke39; // This smoke object is used to shorten code.
	GameObject newSmoke40; // This smoke object is used to shorten code.
	GameObject newSmoke41; // This smoke object is used to shorten code.
	GameObject newSmoke42; // This smoke object is used to shorten code.
	GameObject newSmoke43; // This smoke object is used to shorten code.
	GameObject newSmoke44; // This smoke object is used to shorten code.
	GameObject newSmoke45; // This smoke object is used to shorten code.
	GameObject newSmoke46; // This smoke object is used to shorten code.
	GameObject newSmoke47; // This smoke object is used to shorten code.
	GameObject newSmoke48; // This smoke object is used to shorten code.
	GameObject newSmoke49; // This smoke object is used to shorten code.
	GameObject newSmoke50; // This smoke object is used to shorten code.
	GameObject newSmoke51; // This smoke object is used to shorten code.
	GameObject newSmoke52; // This smoke object is used to shorten code.
	GameObject newSmoke53; // This smoke object is used to shorten code.
	GameObject newSmoke54; // This smoke object is used to shorten code.
	GameObject newSmoke55; // This smoke object is used to shorten code.
	GameObject newSmoke56; // This smoke object is used to shorten code.
	GameObject newSmoke57; // This smoke object is used to shorten code.
	GameObject newSmoke58; // This smoke object is used to shorten code.
	GameObject newSmoke59; // This smoke object is used to shorten code.
	GameObject newSmoke60; // This smoke object is used to shorten code.
	GameObject newSmoke61; // This smoke object is used to shorten code.
	GameObject newSmoke62; // This smoke object is used to shorten code.
	GameObject newSmoke63; // This smoke object is used to shorten code.
	GameObject newSmoke64; // This smoke object is used to shorten code.
	GameObject newSmoke65; // This smoke object is used to shorten code.
	GameObject newSmoke66; // This smoke object is used to shorten code.
	GameObject newSmoke67; // This smoke object is used to shorten code.
	GameObject newSmoke68; // This smoke object is used to shorten code.
	GameObject newSmoke69; // This smoke object is used to shorten code.
	GameObject newSmoke70; // This smoke object is used to shorten code.
	GameObject newSmoke71; // This smoke object is used to shorten code.
	GameObject newSmoke72; // This smoke object is used to shorten code.
	GameObject newSmoke73; // This smoke object is used to shorten code.
	GameObject newSmoke74; // This smoke object is used to shorten code.
	GameObject newSmoke75; // This smoke object is used to shorten code.
	GameObject newSmoke76; // This smoke object is used to shorten code.
	GameObject newSmoke77; // This smoke object is used to shorten code.
	GameObject newSmoke78; // This smoke object is used to shorten code.
	GameObject newSmoke79; // This smoke object is used to shorten code.
	GameObject newSmoke80; // This smoke object is used to shorten code.
	GameObject newSmoke81; // This smoke object is used to shorten code.
	GameObject newSmoke82; // This smoke object is used to shorten code.
	GameObject newSmoke83; // This smoke object is used to shorten code.
	GameObject newSmoke84; // This smoke object is used to shorten code.
	GameObject newSmoke85; // This smoke object is used to shorten code.
	GameObject newSmoke86; // This smoke object is used to shorten code.
	GameObject newSmoke87; // This smoke object is used to shorten code.
	GameObject newSmoke88; // This smoke object is used to shorten code.
	GameObject newSmoke89; // This smoke object is used to shorten code.
	GameObject newSmoke90; // This smoke object is used to shorten code.
	GameObject newSmoke91; // This smoke object is used to shorten code.
	GameObject newSmoke92; // This smoke object is used to shorten code.
	GameObject newSmoke93; // This smoke object is used to shorten code.
	GameObject newSmoke94; // This smoke object is used to shorten code.
	GameObject newSmoke95; // This smoke object is used to shorten code.
	GameObject newSmoke96; // This smoke object is used to shorten code.
	GameObject newSmoke97; // This smoke object is used to shorten code.
	GameObject newSmoke98; // This smoke object is used to shorten code.
	GameObject newSmoke99; // This smoke object is used to shorten code.
	GameObject newSmoke100; // This smoke object is used to shorten code.
	GameObject newSmoke101; // This smoke object is used to shorten code.
	GameObject newSmoke102; // This smoke object is used to shorten code.
	GameObject newSmoke103; // This smoke object is used to shorten code.
	GameObject newSmoke104; // This smoke object is used to shorten code.
	GameObject newSmoke105; // This smoke object is used to shorten code.
	GameObject newSmoke106; // This smoke object is used to shorten code.
	GameObject newSmoke107; // This smoke object is used to shorten code.
	GameObject newSmoke108; // This smoke object is used to shorten code.
	GameObject newSmoke109; // This smoke object is used to shorten code.
	GameObject newSmoke110; // This smoke object is used to shorten code.
	GameObject newSmoke111; // This smoke object is used to shorten code.
	GameObject newSmoke112; // This smoke object is used to shorten code.
	GameObject newSmoke113; // This smoke object is used to shorten code.
	GameObject newSmoke114; // This smoke object is used to shorten code.
	GameObject newSmoke115; // This smoke object is used to shorten code.
	GameObject newSmoke116; // This smoke object is used to shorten code.
	GameObject newSmoke117; // This smoke object is used to shorten code.
	GameObject newSmoke118; // This smoke object is used to shorten code.
	GameObject newSmoke119; // This smoke object is used to shorten code.
	GameObject newSmoke120; // This smoke object is used to shorten code.
	GameObject newSmoke121; // This smoke object is used to shorten code.
	GameObject newSmoke122; // This smoke object is used to shorten code.
	GameObject newSmoke123; // This smoke object is used to shorten code.
	GameObject newSmoke124; // This smoke object is used to shorten code.
	GameObject newSmoke125; // This smoke object is used to shorten code.
	GameObject newSmoke126; // This smoke object is used to shorten code.
	GameObject newSmoke127; // This smoke object is used to shorten code.
	GameObject newSmoke128; // This smoke object is used to shorten code.
	GameObject newSmoke129; // This smoke object is used to shorten code.
	GameObject newSmoke130; // This smoke object is used to shorten code.
	GameObject newSmoke131; // This smoke object is used to shorten code.
	GameObject newSmoke132; // This smoke object is used to shorten code.
	GameObject newSmoke133; // This smoke object is used to shorten code.
	GameObject newSmoke134; // This smoke object is used to shorten code.
	GameObject newSmoke135; // This smoke object is used to shorten code.
	GameObject newSmoke136; // This smoke object is used to shorten code.
	GameObject newSmoke137; // This smoke object is used to shorten code.
	GameObject newSmoke138; // This smoke object is used to shorten code.
	GameObject newSmoke139; // This smoke object is used to shorten code.
	GameObject newSmoke140; // This smoke object is used to shorten code.
	GameObject newSmoke141; // This smoke object is used to shorten code.
	GameObject newSmoke142; // This smoke object is used to shorten code.
	GameObject newSmoke143; // This smoke object is used to shorten code.
	GameObject newSmoke144; // This smoke object is used to shorten code.
	GameObject newSmoke145; // This smoke object is used to shorten code.
	GameObject newSmoke146; // This smoke object is used to shorten code.
	GameObject newSmoke147; // This smoke object is used to shorten code.
	GameObject newSmoke148; // This smoke object is used to shorten code.
	GameObject newSmoke149; // This smoke object is used to shorten code.
	GameObject newSmoke150; // This smoke object is used to shorten code.
	GameObject newSmoke151; // This smoke object is used to shorten code.
	GameObject newSmoke152; // This smoke object is used to shorten code.
	GameObject newSmoke153; // This smoke object is used to shorten code.
	GameObject newSmoke154; // This smoke object is used to shorten code.
	GameObject newSmoke155; // This smoke object is used to shorten code.
	GameObject newSmoke156; // This smoke object is used to shorten code.

	/// <summary>
	/// This list holds smoke instances so they can be handled as a group rather than one field at a
	/// time.
	/// </summary>
	public List<GameObject> smokes;

	public bool pDead;

	public bool spawner;

	public GameObject fought;

	public GameObject loot;

    /// <summary>
    /// Sideways placements along x: 3 units right, 3 units left and 6 units right. For a point at x
    /// = 10 they give 13, 7 and 16.
    /// </summary>
    public Vector3 offset1 = new Vector3(3f, 0f, 0f);
    public Vector3 offset2 = new Vector3(-3f, 0f, 0f);
    public Vector3 offset3 = new Vector3(6f, 0f, 0f);

    public bool trueForASec;

	[HideInInspector]
	public bool set1;
	[HideInInspector]
	public bool set2;
	[HideInInspector]
	public bool set3;
	[HideInInspector]
	public bool set4;

	/// <summary>
	/// Awake runs before any Start, so both the wave reset and the boss subscriptions are in place
	/// before SpawnWaves begins.
	/// </summary>
	void Awake () { // One of the first things we do so the game knows how many waves to have.
		// This overrides whatever waveCount was set in the Inspector, so every scene starts
		// counting from zero.
		waveCount = 0;
		// These are static events, so the handlers stay attached across scenes until they are
		// removed with -=. Subscribing here catches a boss death even if it is raised before
		// Start. The king boss has no subscription here, so kingDead is not set by this code.
		PunkBack.punkDead += PunkDead;
		DinoBack.dinoDead += DinoDead;
		SpaceshipBack.shipDead += AlienDead;
		MachineBack.machineDead += MachineDead;
	}

	void Start ()
	{
		// GameObject.Find only returns active objects, so "Fought" must be active in the scene
		// when it loads. Once it is hidden below, Find can no longer locate it, and the stored
		// reference is the only way to show it again.
		fought = GameObject.Find("Fought");
		fought.SetActive(false);
		// StartCoroutine runs SpawnWaves at once up to its first yield, before any later line of
		// Start. Anything that part reads (waveNumber, the prefabs, spawnsound, bossSpawn, sc,
		// loot) is still unset, so loading must move above this call if SpawnWaves ever touches
		// those before yielding.
		StartCoroutine(SpawnWaves ()); // Begin spawning the enemies.
		// This runs after the coroutine has already started, so the first stretch of SpawnWaves
		// before its first yield still sees the previous value of enemiesDestroyed.
		enemiesDestroyed = false;

		// "WaveText" must be active and carry a UI Text, or waveNumber is null and the next line
		// throws.
		waveText = GameObject.Find("WaveText");
		waveNumber = waveText.GetComponent<UnityEngine.UI.Text>(); // Call to where we take the information from the wave text object.
		// The display starts at "0" to match waveCount being reset in Awake.
		waveNumber.text = "0";

		// Resources.Load paths are relative to a Resources folder and have no extension. A wrong
		// path returns null, and "as GameObject" also gives null on a type mismatch, so a typo
		// shows up only when the prefab is spawned.
		punkBoss = Resources.Load("BossSoldier/BossSoldierTeleport") as GameObject; // Call to where we load ALL bosses.
		alienBoss = Resources.Load("Ship/SpaceshipTeleport") as GameObject;
		dinoBoss = Resources.Load("Dino/DinoTeleport") as GameObject;
		machineBoss = Resources.Load("MachineBoss/MachineBossTeleport") as GameObject;
		kingBoss = Resources.Load("SmudgieKing/KingFightStart") as GameObject;

		streetsEnemies = new GameObject[] //Call to the streets prefabs
		{ 
			Resources.Load("Goon/SmudgieGoonLeft") as GameObject,
			Resources.Load("Goon/SmudgieGoonRight") as GameObject,
			Resources.Load("Punk/Gunner") as GameObject
		};
		streetsMiniboss = Resources.Load("MiniBosses/GunnerMiniboss") as GameObject;

		// The skyline ground pool has only the two goon directions. Its air enemy is held
		// separately in jetpack.
		skylineGroundEnemies = new GameObject[]
		{
			Resources.Load("Goon/SmudgieGoonLeft") as GameObject, 
			Resources.Load("Goon/SmudgieGoonRight") as GameObject,
		};
		jetpack = Resources.Load("Jetpack/JetpackSmudgie") as GameObject;
		skylineMiniboss = Resources.Load("MiniBosses/JetpackMiniboss") as GameObject;

		fieldEnemies = new GameObject[]
		{ 
			Resources.Load("Goon/SmudgieGoonLeft") as GameObject,
			Resources.Load("Goon/SmudgieGoonRight") as GameObject,
			Resources.Load("Ninja/NinjaSmudgie") as GameObject
		};
		// The sniper is kept out of fieldEnemies, so it is spawned only where it is referenced
		// directly, not through the field pool.
		sniper = Resources.Load("Punk/Sniper") as GameObject;
		fieldMiniboss = Resources.Load("MiniBosses/NinjaMiniboss") as GameObject;

		castleEnemies = new GameObject[]
		{ 
			Resources.Load("Goon/Eye") as GameObject,
			Resources.Load("Goon/SmudgieRunnerLeft") as GameObject,
			Resources.Load("Goon/SmudgieRunnerRight") as GameObject,
			Resources.Load("Punk/Gunner") as GameObject
		};
		castleMiniboss = Resources.Load("MiniBosses/GunnerMiniboss") as GameObject;

		// Types are repeated on purpose to weight the mix. With 12 entries, if an index is picked
		// evenly, Eye, SmudgieGoonLeft and SmudgieGoonRight each come up 3 times in 12, Gunner 2
		// in 12, and the goon miniboss 1 in 12.
		apocEnemies = new GameObject[]
		{
			Resources.Load("Goon/Eye") as GameObject,
			Resources.Load("Goon/SmudgieGoonLeft") as GameObject,
			Resources.Load("Goon/SmudgieGoonRight") as GameObject,
			Resources.Load("Punk/Gunner") as GameObject,
			Resources.Load("Goon/Eye") as GameObject,
			Resources.Load("Goon/SmudgieGoonLeft") as GameObject,
			Resources.Load("Goon/SmudgieGoonRight") as GameObject,
			Resources.Load("Punk/Gunner") as GameObject,
			Resources.Load("Goon/Eye") as GameObject,
			Resources.Load("Goon/SmudgieGoonLeft") as GameObject,
			Resources.Load("Goon/SmudgieGoonRight") as GameObject,
			Resources.Load("MiniBosses/SmudgieGoonMiniboss") as GameObject,
		};
		// Streets, castle and apocalypse all use the same GunnerMiniboss prefab, so changing that
		// prefab changes all three areas.
		apocMiniboss = Resources.Load("MiniBosses/GunnerMiniboss") as GameObject;

		spawnsound = Resources.Load("DoodleSounds/Spawn") as AudioClip; //Sound effect

		// The one smoke prefab is shared by every smoke instance made from it.
		smokePrefab = Resources.Load("LevelPrefabs/smoke") as GameObject;

		bossSpawn = GameObject.Find("BossSpawn");
		// SpawnCounter must be on the same GameObject, or sc is null.
		sc = GetComponent<SpawnCounter>();

		// The same rule applies to "Loot": it must start active, and this field is the only handle
		// to it after it is hidden.
		loot = GameObject.Find("Loot");
		loot.SetActive(false);
	}

	/// <summary>
	/// The run: five areas of five waves, area = waveCount / 5 (streets, skyline, fields, castle,
	/// apocalypse, in the order of Continue's bands), each closed by its boss. waveCount is the wave
	/// being played, counted from 0, so a snapshot taken as a wave starts brings a continue back to
	/// that wave.
	/// </summary>
	IEnumerator SpawnWaves ()
	{
		// Start calls this before it has loaded anything, and BossSpawns restores a continued
		// waveCount in its own Start, so nothing is read before this first wait.
		yield return new WaitForSeconds(spawnWait);
		while (waveCount < 25)
		{
			// No wave starts while the run is away at a boss: the fight loaders set atBoss, and the
			// next level's BossSpawns clears it.
			while (sc.atBoss)
				yield return new WaitForSeconds(0.5f);
			int area = waveCount / 5;
			waveNumber.text = "" + (waveCount + 1);
			Continue cont = GameObject.Find("GameManager").GetComponent<Continue>();
			cont.SetRound();
			// An area's first wave (0, 5, 10, 15 or 20) is also where a continue after a death
			// starts.
			if (waveCount % 5 == 0)
				cont.SetLevel();

			// The area's pool and miniboss, and the enemy that takes the top spawn point where the
			// area has one: the skyline's jetpack flies, the fields' sniper shoots from above.
			GameObject[] pool = streetsEnemies;
			GameObject miniboss = streetsMiniboss;
			GameObject top = null;
			if (area == 1) { pool = skylineGroundEnemies; miniboss = skylineMiniboss; top = jetpack; }
			if (area == 2) { pool = fieldEnemies; miniboss = fieldMiniboss; top = sniper; }
			if (area == 3) { pool = castleEnemies; miniboss = castleMiniboss; }
			if (area == 4) { pool = apocEnemies; miniboss = apocMiniboss; }

			// The area's last wave brings its miniboss after the hazardCount enemies.
			int enemies = waveCount % 5 == 4 ? hazardCount + 1 : hazardCount;
			for (int i = 0; i < enemies; i++)
			{
				GameObject point = spawnPoints[i % spawnPoints.Length];
				GameObject enemy = pool[Random.Range(0, pool.Length)];
				if (i == hazardCount)
					enemy = miniboss;
				else if (top != null && point == spawnPoints[0])
					enemy = top;
				Instantiate(smokePrefab, point.transform.position, Quaternion.identity);
				Instantiate(enemy, point.transform.position, Quaternion.identity);
				AudioSource.PlayClipAtPoint(spawnsound, point.transform.position);
				// Every enemy sends DeadEnemy to the counter when it dies.
				sc.enemyCount++;
				yield return new WaitForSeconds(spawnWait);
			}
			while (sc.enemyCount > 0)
				yield return new WaitForSeconds(0.5f);
			yield return new WaitForSeconds(spawnWait);
			waveCount++;

			if (waveCount % 5 == 0)
			{
				// The area's waves are cleared: the level-up pickup hidden in Start is handed out.
				// Taking it removes it, so it comes once a run.
				if (loot != null)
					loot.SetActive(true);
				// A spawner kept from an earlier area finds the BossSpawn of the level it is in now.
				if (bossSpawn == null)
					bossSpawn = GameObject.Find("BossSpawn");
				GameObject[] teleports = { punkBoss, alienBoss, dinoBoss, machineBoss, kingBoss };
				Instantiate(teleports[area], bossSpawn.transform.position, Quaternion.identity);
				// The king is the last boss and his fight ends the run, so nothing follows him.
				if (area == 4)
					break;
				while (!(area == 0 && punkDead || area == 1 && alienDead || area == 2 && dinoDead || area == 3 && machineDead))
					yield return new WaitForSeconds(0.5f);
				// The run is away from a level until the next level's BossSpawns clears atBoss, so
				// the next wave and its snapshots start only there.
				sc.atBoss = true;
				string[] nextLoads = { "LevelGen2 Load", "LevelGen3 Load", "LevelGen4 Load", "LevelGen5 Load" };
				SceneManager.LoadScene(nextLoads[area]);
			}
		}
	}

	// The return portals' events, hooked up in Awake.
	void PunkDead ()
	{
		punkDead = true;
	}

	void DinoDead ()
	{
		dinoDead = true;
	}

	void AlienDead ()
	{
		alienDead = true;
	}

	void MachineDead ()
	{
		machineDead = true;
	}
}
