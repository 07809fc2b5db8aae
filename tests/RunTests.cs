/*
 * End-to-end tests that drive the game through Host's World, Engine and Program helpers, either
 * with scripted commands ("click", "wait", "load") or by stepping frames, then check the active
 * scene, scene objects, component state and PlayerPrefs. Most tests start from World.Fresh, and
 * two call Engine.Quit and World.Restart so a relaunch reads the PlayerPrefs left by the first
 * run. The static helpers find and kill enemies and start a run at a chosen wave, which is how the
 * area, boss and spawn tests reach later waves. Every test ends by asserting that Engine.Errors is
 * empty.
 */
using System.Linq;
using Host;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
    public class RunTests
    {
        /// <summary>
        /// The tags that Enemies searches. An enemy whose tag is not listed here is never counted
        /// or killed, so the wave-size assertions and kill loops would miss it.
        /// </summary>
        static readonly string[] EnemyTags =
            { "Enemy", "Gunner", "Ninja", "Jetpack", "Sniper", "GoonMiniBoss", "GunnerMiniBoss", "NinjaMiniBoss", "JetpackMiniBoss" };

        static string Scene() { return SceneManager.GetActiveScene().name; }

        /// <summary>
        /// Results are concatenated tag by tag in array order. A GameObject has one tag, so no
        /// enemy appears twice.
        /// </summary>
        static GameObject[] Enemies() { return EnemyTags.SelectMany(GameObject.FindGameObjectsWithTag).ToArray(); }

        /// <summary>
        /// Reads the wave label on screen, not the counter. The label is one more than
        /// SpawnManager.waveCount: a stored 7 shows "8".
        /// </summary>
        static string Wave() { return World.Get<Text>("WaveText").text; }

        /// <summary>Kills an enemy through its machine-gun damage (no hit window), then lets its Update run the death.</summary>
        static void Kill(GameObject enemy)
        {
            // All twenty hits land within one frame, before the single step. An enemy that needs
            // more than twenty hits would survive this helper.
            for (int i = 0; i < 20; i++) enemy.SendMessage("TakeMachinegunDamage", enemy.transform);
            Engine.Step();
        }

        /// <summary>A run continued from a Round snapshot at that wave, into that wave's level.</summary>
        static void ContinueAt(int wave, string level)
        {
            // Builds a save without setting each key by hand. The New Game click wipes the
            // snapshot keys and sets FirstTime to 1, so only RoundRoundNumber differs from a
            // brand-new run.
            World.Fresh();
            Program.Execute("click NewGame Click");
            PlayerPrefs.SetInt("RoundRoundNumber", wave);
            // Continue reads the Round snapshot whose wave number was just set.
            Program.Execute("click GameManager ClickedContinue");
            // "Menu Load" is entered directly. Any other area first opens its "<level> Load"
            // scene, which switches to the level about 3 seconds later, so 3.1 seconds are waited.
            if (level != "Menu Load")
                Program.Execute("wait 3.1");
            Assert.Equal(level, Scene());
        }

        [Fact]
        public void ContinueButtonHiddenUntilAFirstNewGame()
        {
            // A fresh world has no saved run, so the title shows only New Game.
            World.Fresh();
            Assert.Equal("Opening Scene", Scene());
            Assert.NotNull(GameObject.Find("NewGame"));
            Assert.Null(GameObject.Find("Continue"));

            Program.Execute("click NewGame Click");
            // Quit followed by Restart acts as a relaunch. The PlayerPrefs written by the click
            // survive it, and those prefs now make Continue appear.
            Engine.Quit();
            World.Restart();
            Assert.Equal("Opening Scene", Scene());
            Assert.NotNull(GameObject.Find("Continue"));
            Assert.Empty(Engine.Errors);
        }

        [Fact]
        public void NewGameWipesWeaponsSnapshotsAndKills()
        {
            World.Fresh();
            // Every key starts at 1 and the health and ammo floats start nonzero, so each
            // assertion below proves that the click reset that key.
            foreach (string key in new[] { "Shotgun", "RoundLauncher", "LevelStaff", "RoundRoundNumber", "LevelScore", "PunkRoundDead", "DinoRoundDead", "DeathPenalty" })
                PlayerPrefs.SetInt(key, 1);
            PlayerPrefs.SetFloat("RoundHealth", 30f);
            PlayerPrefs.SetFloat("LevelHealth", 40f);
            PlayerPrefs.SetFloat("RoundShotgunAmmo", 12f);
            Continue cont = World.Get<Continue>("GameManager");
            // Both continue flags are raised so the test can check that New Game lowers them.
            cont.continuingRound = cont.continuingLevel = true;

            Program.Execute("click NewGame Click");
            foreach (string key in new[] { "Shotgun", "RoundLauncher", "LevelStaff", "RoundRoundNumber", "LevelScore", "PunkRoundDead", "DinoRoundDead", "DeathPenalty" })
                Assert.Equal(0, PlayerPrefs.GetInt(key));
            // The two health snapshots reset to a full 100, not to 0 like the other keys.
            Assert.Equal(100f, PlayerPrefs.GetFloat("RoundHealth"));
            Assert.Equal(100f, PlayerPrefs.GetFloat("LevelHealth"));
            Assert.Equal(0f, PlayerPrefs.GetFloat("RoundShotgunAmmo"));
            Assert.Equal(1, PlayerPrefs.GetInt("FirstTime"));
            Assert.False(cont.continuingRound);
            Assert.False(cont.continuingLevel);
            Assert.Empty(Engine.Errors);
        }

        [Fact]
        public void ContinueRestoresTheRoundSnapshotInItsArea()
        {
            World.Fresh();
            // FirstTime and DeathPenalty are set by hand, with no New Game click, so this save
            // looks like an existing run that did not end in death.
            PlayerPrefs.SetInt("FirstTime", 1);
            PlayerPrefs.SetInt("DeathPenalty", 0);
            PlayerPrefs.SetInt("RoundRoundNumber", 7);
            PlayerPrefs.SetInt("Shotgun", 1);
            PlayerPrefs.SetInt("RoundShotgun", 1);
            PlayerPrefs.SetFloat("RoundShotgunAmmo", 12f);
            PlayerPrefs.SetFloat("RoundHealth", 60f);
            PlayerPrefs.SetFloat("RoundMaxHealth", 100f);
            PlayerPrefs.SetInt("RoundScore", 500);
            PlayerPrefs.SetInt("RoundMoney", 300);

            // Wave 7 falls in the band that starts at wave 5, so the run resumes in LevelGen2
            // through its loading scene.
            Program.Execute("click GameManager ClickedContinue");
            Assert.Equal("LevelGen2 Load", Scene());
            // A minimap camera in the loading scene, with no player there to hide, holds nothing up.
            new GameObject("camera_minimap").AddComponent<Camera>();
            Program.Execute("wait 3.1");
            Assert.Equal("LevelGen2", Scene());
            Pickup pick = World.Get<Pickup>("MrDoodle");
            // The shotgun flags in the snapshot make the player's first weapon a spawned Shotgun
            // prefab, with the saved ammo.
            Assert.Equal("Shotgun(Clone)", pick.First.name);
            Assert.Equal(12f, pick.shotgunAmmo);
            Assert.Equal(60f, World.Get<PlayerHealth>("MrDoodle").health);
            // The health label shows the restored 60, so the UI is refreshed along with the
            // component.
            Assert.Equal("60", GameObject.FindWithTag("HealthText").GetComponent<Text>().text);
            Assert.Equal(500, World.Get<ScoreManager>("SpawnManager").CurrentScore);
            Assert.Equal(300, World.Get<ScoreManager>("SpawnManager").money);
            Assert.Equal(7, World.Get<SpawnManager>("SpawnManager").waveCount);
            Assert.Equal("8", Wave());
            // The flag is cleared once the snapshot is applied, so a later load does not apply it
            // again.
            Assert.False(World.Get<Continue>("GameManager").continuingRound);
            Assert.Empty(Engine.Errors);
        }

        [Fact]
        public void ContinueDieRestartAndContinueAgainRestartsTheLevelOfTheDeathSaveWithItsWeapons()
        {
            // A save at wave 7 whose area began at wave 5.
            World.Fresh();
            PlayerPrefs.SetInt("FirstTime", 1);
            // The Round keys say wave 7 and the Level keys say wave 5. Only the Level keys carry
            // shotgun ammo and a score.
            PlayerPrefs.SetInt("RoundRoundNumber", 7);
            PlayerPrefs.SetInt("LevelRoundNumber", 5);
            foreach (string key in new[] { "Shotgun", "RoundShotgun", "LevelShotgun" })
                PlayerPrefs.SetInt(key, 1);
            PlayerPrefs.SetFloat("LevelShotgunAmmo", 12f);
            PlayerPrefs.SetFloat("RoundHealth", 60f);
            PlayerPrefs.SetFloat("LevelHealth", 100f);
            PlayerPrefs.SetFloat("RoundMaxHealth", 100f);
            PlayerPrefs.SetFloat("LevelMaxHealth", 100f);
            PlayerPrefs.SetInt("LevelScore", 900);
            Program.Execute("click GameManager ClickedContinue");
            Program.Execute("wait 3.1");
            Assert.Equal("LevelGen2", Scene());

            // Three rockets from 60 health kill the player.
            Collider2D me = World.Get<Collider2D>("MrDoodle");
            for (int hit = 0; hit < 3; hit++)
            {
                GameObject rocket = Object.Instantiate(Resources.Load("Punk/BigShot") as GameObject, new Vector3(3, 2, 0), Quaternion.identity);
                Physics2D.Collide(me, rocket.GetComponent<Collider2D>());
                // The wait between rockets lets each hit play out before the next collision.
                Program.Execute("wait 2.6");
            }
            Assert.True(World.Get<PlayerHealth>("MrDoodle").IsDead);
            // The run ends dead, and the save written at that death is what the relaunched
            // Continue reads.
            Engine.Quit();

            World.Restart();
            Program.Execute("click GameManager ClickedContinue");
            Assert.Equal("LevelGen2 Load", Scene());
            // Continue leaves DeathPenalty at 0.
            Assert.Equal(0, PlayerPrefs.GetInt("DeathPenalty"));
            Program.Execute("wait 3.1");
            Assert.Equal("LevelGen2", Scene());
            // A continue after death restarts the level from the Level snapshot: wave 5 rather
            // than the Round wave 7, score 900 from LevelScore, and ammo 12 from LevelShotgunAmmo,
            // since RoundShotgunAmmo was never set.
            Assert.Equal(5, World.Get<SpawnManager>("SpawnManager").waveCount);
            Assert.Equal(900, World.Get<ScoreManager>("SpawnManager").CurrentScore);
            Pickup pick = World.Get<Pickup>("MrDoodle");
            Assert.Equal("Shotgun(Clone)", pick.First.name);
            Assert.Equal(12f, pick.shotgunAmmo);
            Assert.False(World.Get<Continue>("GameManager").continuingLevel);
            Assert.Empty(Engine.Errors);
        }

        /// <summary>
        /// Waves 9, 14 and 24 are the last waves of their areas. Clearing them brings up that
        /// area's boss teleport.
        /// </summary>
        [Theory]
        [InlineData(9, "LevelGen2", "SpaceshipTeleport(Clone)", "Alien Arena")]
        [InlineData(14, "LevelGen3", "DinoTeleport(Clone)", "Dino Arena")]
        [InlineData(24, "LevelGen5", "KingFightStart(Clone)", "King Arena")]
        public void ABossTeleportHidesTheRunAndOpensItsArenaAfter3SecondsWithThePlayerBack(int wave, string level, string teleport, string arena)
        {
            ContinueAt(wave, level);
            Engine.Run(0.5f);
            // Enemies is queried again on every pass because killing can bring in more. The cap of
            // 20 passes keeps a wave that never empties from looping forever.
            for (int i = 0; i < 20 && Enemies().Length > 0; i++)
                foreach (GameObject e in Enemies()) Kill(e);
            // Steps one frame at a time, up to 60 frames, until the teleport clone exists, then
            // one more frame so the hiding it starts has been applied.
            for (int frame = 0; frame < 60 && GameObject.Find(teleport) == null; frame++)
                Engine.Step();
            Engine.Step();
            Assert.False(World.Get<SpriteRenderer>("M_Body").enabled);
            Assert.True(World.Get<Rigidbody2D>("MrDoodle").isKinematic);
            Assert.False(World.Get<TouchController>("CF-Complete-Physics-Platformer").enabled);
            Assert.False(World.Get<Text>("WaveText").enabled);
            Assert.False(World.Get<Camera>("camera_minimap").enabled);
            Assert.True(World.Get<KGFMapSystem>("KGFMapSystem").itsDataModuleMinimap.itsGlobalSettings.itsHideGUI);
            Assert.Equal("Loading...", World.Get<Text>("LoadingText").text);
            // atBoss being set marks the spawn counter as being at a boss fight.
            Assert.True(World.Get<SpawnCounter>("SpawnManager").atBoss);

            // After 2.8 seconds the level is still loaded, and 0.3 seconds later the arena is, so
            // the switch happens about 3 seconds after the teleport appears.
            Program.Execute("wait 2.8");
            Assert.Equal(level, Scene());
            Program.Execute("wait 0.3");
            Assert.Equal(arena, Scene());
            Assert.True(World.Get<SpriteRenderer>("M_Body").enabled);
            Assert.False(World.Get<Rigidbody2D>("MrDoodle").isKinematic);
            Assert.True(World.Get<TouchController>("CF-Complete-Physics-Platformer").enabled);
            // The player arrives in the arena at a fixed spawn position, with the hidden parts
            // turned back on.
            Assert.Equal(new Vector3(5, -2, 0), World.Get<Transform>("MrDoodle").position);
            Assert.Empty(Engine.Errors);
        }

        [Fact]
        public void FirstWaveSpawnsWithSmokeAndSoundAndItsKillsStartTheNext()
        {
            World.Fresh();
            Program.Execute("click NewGame Click");
            // Loads the first area directly rather than through Continue. The player's health is
            // lowered to 70 before the wave starts so the snapshot can be checked.
            SceneManager.LoadScene("Menu Load");
            Engine.Step();
            World.Get<PlayerHealth>("MrDoodle").health = 70f;
            Engine.Run(0.5f);

            GameObject[] enemies = Enemies();
            Assert.Equal(4, enemies.Length);
            Vector3[] points = World.Get<SpawnManager>("SpawnManager").spawnPoints.Select(p => p.transform.position).ToArray();
            // Each of the four enemies stands exactly on one of the SpawnManager spawn points.
            Assert.All(enemies, e => Assert.Contains(e.transform.position, points));
            Assert.Equal(4, Object.FindObjectsOfType<SetParticleSortingLayer>().Count(p => p.name == "smoke(Clone)"));
            // PlayedAtPoint is the Host's record of one-shot sounds. Each spawn adds one smoke
            // particle and one "Spawn" sound.
            Assert.Equal(4, AudioSource.PlayedAtPoint.Count(c => c.name == "Spawn"));
            Assert.Equal("1", Wave());
            // Both health snapshots hold the lowered 70, so the wave start saved them after health
            // was changed.
            Assert.Equal(70f, PlayerPrefs.GetFloat("RoundHealth"));
            Assert.Equal(70f, PlayerPrefs.GetFloat("LevelHealth"));

            foreach (GameObject e in enemies) Kill(e);
            Engine.Run(1f);
            Assert.Equal("2", Wave());
            // Clearing wave index 0 stores 1 as the round number, while the label moves from "1"
            // to "2".
            Assert.Equal(1, PlayerPrefs.GetInt("RoundRoundNumber"));
            Assert.Empty(Engine.Errors);
        }

        [Fact]
        public void BackToTitleRemovesTheRunAndRestartsTime()
        {
            World.Fresh();
            Program.Execute("click NewGame Click");
            World.Load("Menu Load");
            GameObject manager = GameObject.Find("GameManager");
            // Time is frozen first so the return to the title can be shown to restore timeScale to
            // 1.
            Time.timeScale = 0;

            Program.Execute("load Back To Title");
            Assert.Equal(1f, Time.timeScale);
            Assert.Equal("Opening Scene", Scene());
            foreach (string name in new[] { "MrDoodle", "SpawnManager", "PlayGui", "KGFMapSystem", "healthwathcer" })
                Assert.Null(GameObject.Find(name));
            // Unity's overloaded == reports a destroyed object as null even though the C#
            // reference is not null. Assert.Null would test the raw reference instead.
            Assert.True(manager == null);
            // The title scene has its own GameManager, which is a different object from the
            // destroyed one.
            Assert.NotNull(GameObject.Find("GameManager"));
            Assert.NotNull(GameObject.Find("Continue"));
            Assert.Empty(Engine.Errors);
        }

        /// <summary>
        /// Each case starts at the first wave of an area. top is the enemy expected at spawn point
        /// 0, or null if that point draws from the pool like the others, and pool lists the allowed
        /// enemy names separated by spaces.
        /// </summary>
        [Theory]
        [InlineData(0, "Menu Load", null, "SmudgieGoonLeft SmudgieGoonRight Gunner")]
        [InlineData(5, "LevelGen2", "JetpackSmudgie", "SmudgieGoonLeft SmudgieGoonRight")]
        [InlineData(10, "LevelGen3", "Sniper", "SmudgieGoonLeft SmudgieGoonRight NinjaSmudgie")]
        [InlineData(15, "LevelGen4", null, "Eye SmudgieRunnerLeft SmudgieRunnerRight Gunner")]
        [InlineData(20, "LevelGen5", null, "Eye SmudgieGoonLeft SmudgieGoonRight Gunner SmudgieGoonMiniboss")]
        public void SpawnWaves_EachAreaSpawnsItsOwnEnemies(int wave, string level, string top, string pool)
        {
            ContinueAt(wave, level);
            Engine.Run(0.5f);
            Assert.Equal((wave + 1).ToString(), Wave());
            GameObject[] enemies = Enemies();
            Assert.Equal(4, enemies.Length);
            Vector3 topPoint = World.Get<SpawnManager>("SpawnManager").spawnPoints[0].transform.position;
            foreach (GameObject e in enemies)
            {
                string name = e.name.Replace("(Clone)", "");
                // Positions are compared within 1e-3 rather than exactly, since they are floats.
                if (top != null && Vector3.Distance(e.transform.position, topPoint) < 1e-3f) Assert.Equal(top, name);
                else Assert.Contains(name, pool.Split(' '));
            }
            Assert.Empty(Engine.Errors);
        }

        [Fact]
        public void SpawnWaves_WaveEndsOnlyAtZeroAndOnlyABandStartSavesTheLevel()
        {
            ContinueAt(0, "Menu Load");
            Engine.Run(0.5f);
            GameObject[] enemies = Enemies();
            // Leaves one enemy alive. Three seconds later the wave has not advanced and the
            // counter holds exactly 1.
            for (int i = 0; i < enemies.Length - 1; i++) Kill(enemies[i]);
            Engine.Run(3f);
            Assert.Equal("1", Wave());
            Assert.Equal(1, World.Get<SpawnCounter>("SpawnManager").enemyCount);

            // The score is changed just before the last kill so the end-of-wave save can be seen
            // picking it up.
            World.Get<ScoreManager>("SpawnManager").CurrentScore = 1234;
            Kill(enemies[enemies.Length - 1]);
            Engine.Run(1f);
            Assert.Equal("2", Wave());
            Assert.Equal(1, PlayerPrefs.GetInt("RoundRoundNumber"));
            // Compared with the live score rather than 1234, so any points the last kill adds are
            // still allowed.
            Assert.Equal(World.Get<ScoreManager>("SpawnManager").CurrentScore, PlayerPrefs.GetInt("RoundScore"));
            // Round 1 is not a band start (the bands begin at 0, 5, 10, 15 and 20), so the Level
            // keys keep the zeros that the New Game click left.
            Assert.Equal(0, PlayerPrefs.GetInt("LevelRoundNumber"));
            Assert.Equal(0, PlayerPrefs.GetInt("LevelScore"));
            Assert.Empty(Engine.Errors);
        }

        [Fact]
        public void LastWaveBringsTheMinibossThenThePunkBossAndHisPortalLoadsTheNextArea()
        {
            ContinueAt(4, "Menu Load");
            Engine.Run(0.5f);
            Assert.Equal("5", Wave());
            GameObject[] enemies = Enemies();
            // The last wave of the first area has five enemies, one more than a normal wave, and
            // one of them is the GunnerMiniboss.
            Assert.Equal(5, enemies.Length);
            Assert.Contains(enemies, e => e.name == "GunnerMiniboss(Clone)");
            foreach (GameObject e in enemies) Kill(e);
            Engine.Run(1f);

            GameObject teleport = GameObject.Find("BossSoldierTeleport(Clone)");
            Assert.NotNull(teleport);
            // The boss teleport appears at BossSpawn together with the Loot. Two seconds later the
            // scene and wave label have not changed, so the teleport alone does not move the run
            // on.
            Assert.Equal(GameObject.Find("BossSpawn").transform.position, teleport.transform.position);
            Assert.NotNull(GameObject.Find("Loot"));
            Engine.Run(2f);
            Assert.Equal("Menu Load", Scene());
            Assert.Equal("5", Wave());

            // The teleport holds his fight: his spawn animation ends, he dies and explodes, and his
            // portal takes the run on.
            Boss boss = World.Get<Boss>("BossSoldier");
            boss.SendMessage("SpawnStop");
            Engine.Run(1f);
            // Health is lowered to 20 so the twenty hits from Kill bring the boss down.
            boss.health = 20;
            Kill(boss.gameObject);
            Assert.True(boss.GetComponent<Animator>().GetBool("BossDeath"));
            boss.SendMessage("Explode");
            // One step after Explode, the PunkBack portal exists, and entering its trigger starts
            // the next area's load.
            Engine.Step();
            Physics2D.Trigger(World.Get<Collider2D>("PunkBack(Clone)"), World.Get<Collider2D>("MrDoodle"), "OnTriggerEnter2D");
            Engine.Run(1f);
            Assert.Equal("LevelGen2 Load", Scene());
            // atBoss is still true after the portal, even though the run is loading the next area.
            Assert.True(World.Get<SpawnCounter>("SpawnManager").atBoss);
            Assert.Empty(Engine.Errors);
        }
    }
}
