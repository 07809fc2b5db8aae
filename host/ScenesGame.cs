// The host's play scenes: the run's objects, the loading screens, the four boss arenas and the way
// back to the title. What each holds follows from the scripts.
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

namespace Host
{
    public static partial class Scenes
    {
        // The hat shop's buttons and price tags ("<hat>Button", "<hat>tag"), as MoneyForHats finds them.
        static readonly string[] Hats =
        {
            "bandanna1", "bandanna2", "bandanna3", "ballcap", "beanie", "chief", "cowboy", "crown", "grad", "halo", "headphones",
            "helmet1", "helmet2", "santa", "sombrero", "sunhat", "tophat", "vizor", "wizard", "snow", "flower"
        };

        static void RegisterGame()
        {
            Type[] areaLoaders = { typeof(LevelGen2Loader), typeof(LevelGen3Loader), typeof(LevelGen4Loader), typeof(LevelGen5Loader) };
            for (int i = 0; i < areaLoaders.Length; i++)
            {
                Type loader = areaLoaders[i];
                // A continue lands here with no player yet, so the area's loader finds nothing to hide.
                Engine.RegisterScene("LevelGen" + (i + 2) + " Load", () => Loading(loader));
            }
            Engine.RegisterScene("Alien Arena", AlienArena);
            Engine.RegisterScene("Dino Arena", DinoArena);
            Engine.RegisterScene("King Arena", KingArena);
            // GameToMainMenu acts in Start, so it has a scene of its own.
            Engine.RegisterScene("Back To Title", () => Build.Make("GameToMainMenu", typeof(GameToMainMenu)));
        }

        /// <summary>Sets a field as the Inspector would, private [SerializeField] ones included.</summary>
        static void Field(object target, string name, object value)
        {
            target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(target, value);
        }

        /// <summary>A loading screen, or a fight's teleport when parent is given: the loader and the text it pulses.</summary>
        internal static void Loading(Type loader, Transform parent = null)
        {
            Text text = Build.Label("LoadingText", Build.Make("LoadingCanvas", parent).transform, "");
            Field(Build.Make(loader.Name, parent).AddComponent(loader), "loadingText", text);
        }

        /// <summary>
        /// The run's objects. MrDoodle is in every play scene; PlayerHealth keeps the first and removes a
        /// later copy. Only PlayerHealth keeps anything, so what must outlive a load (the HUD, the minimap,
        /// the touch controller, SpawnManager with the score and the waves, PlayGui with the shops) sits
        /// under MrDoodle. The camera, the vending machine and the ready timer (which the loaders take as
        /// optional) belong to each scene.
        /// </summary>
        static void RunObjects(bool atBoss = false)
        {
            GameObject doodle = Build.Make("MrDoodle", typeof(Rigidbody2D), typeof(Collider2D), typeof(AudioSource), typeof(Animator),
                typeof(Player), typeof(Pickup), typeof(PlayerHealth), typeof(Fight)).Tagged("Player").At(0, 2);
            Transform d = doodle.transform;
            // The body parts the scripts show and hide; PlayerHealth flashes the first seven renderers.
            foreach (string part in new[] { "M_Body", "M_Arm", "eye1", "eye2", "M_hat", "M_Lleg", "M_Rleg" })
                Build.Make(part, d, typeof(SpriteRenderer));
            // The shop's hats, worn on the head; MoneyForHats hides them at its start.
            for (int i = 16; i <= 23; i++)
                Build.Make("Hat (" + i + ")", d.Find("M_hat"), typeof(SpriteRenderer), typeof(FlashPlayer));
            // Loaders and fights take these with GetComponentInChildren from the player.
            Build.Make("CameraLockOn", d, typeof(CameraFollowFinal));
            Build.Make("CF-Complete-Physics-Platformer", d, typeof(TouchController));
            Build.Make("KGFMapSystem", d, typeof(KGFMapSystem));
            Build.Make("camera_minimap", d, typeof(Camera));

            // The HUD: PlayerHealth finds its texts by tag and its icons by name in its Awake.
            Transform hud = Build.Make("healthwathcer", d).transform;
            foreach (string tag in new[] { "HealthText", "AmmoText", "LevelText" })
                Build.Label(tag, hud, "0").gameObject.Tagged(tag);
            foreach (string icon in new[]
            {
                "launcher", "sword", "shotgun", "staff", "watergun", "boomerang", "granade", "machinegun", "NoAmmo",
                "HealthOK", "HealthBad", "HealthAwful", "HealthDead", "GameOver", "Tape1"
            })
                Build.Make(icon, hud, typeof(Image));
            foreach (string[] t in new[]
            {
                new[] { "Round", "Round" }, new[] { "WaveText", "0" }, new[] { "ScoreText", "Score" }, new[] { "ScorePoints", "0" },
                new[] { "MoneyText", "Money" }, new[] { "MoneyPoints", "$0" }
            })
                Build.Label(t[0], hud, t[1]);
            // The on-screen fight button hands its press to the touch input as "Fire1".
            Build.Make("FightButton", hud, typeof(Image), typeof(FightButton));

            // The waves, the score and the kill count; spawn points from top to bottom.
            GameObject spawner = Build.Make("SpawnManager", d, typeof(SpawnManager), typeof(ScoreManager), typeof(SpawnCounter));
            SpawnManager waves = spawner.GetComponent<SpawnManager>();
            // In an arena the run is at its boss, so no wave starts there.
            spawner.GetComponent<SpawnCounter>().atBoss = atBoss;
            waves.hazardCount = 4;
            float[][] points = { new[] { 0f, 8f }, new[] { -8f, 5f }, new[] { 8f, 3f }, new[] { -8f, 1f } };
            waves.spawnPoints = new GameObject[points.Length];
            for (int i = 0; i < points.Length; i++)
                waves.spawnPoints[i] = Build.Make("SpawnPoint" + (i + 1), spawner.transform).At(points[i][0], points[i][1]);
            Build.Make("Fought", spawner.transform);
            // The level-up pickup, hidden by SpawnManager until it is handed out.
            Build.Make("Loot", spawner.transform, typeof(SpriteRenderer), typeof(Collider2D), typeof(AudioSource), typeof(EventManager))
                .GetComponent<Collider2D>().isTrigger = true;

            // The shops: the weapon flags, the hat shop, and its submenu that the exit button closes.
            GameObject gui = Build.Make("PlayGui", d, typeof(Buy), typeof(MoneyForHats), typeof(ExitButtonStuff));
            Build.Make("NotEnough", gui.transform, typeof(Animator));
            Transform shop = Build.Make("GraphSubMenu", gui.transform).transform;
            Build.Label("MoneyT", shop, "$0");
            foreach (string hat in Hats)
            {
                Build.Make(hat + "Button", shop, typeof(Image));
                Build.Label(hat + "tag", shop, "$1000");
            }

            // This scene's own.
            Build.Make("Main Camera", typeof(Camera)).Tagged("MainCamera").transform.position = new Vector3(0, 0, -10);
            Build.Make("VendingMachine", typeof(SpriteRenderer)).At(6.36f, 2.45f);
            Transform ready = Build.Make("ReadyGui").transform;
            Build.Label("Timer", ready, "0");
            Build.Label("tText", ready, "Time");
            Build.Make("ReadyUp", ready, typeof(Image));
            Build.Label("rText", ready, "Ready");
        }

        /// <summary>The ship: turret A on the ship aims and fires, then hands the turn to turret B.</summary>
        static void AlienArena()
        {
            RunObjects(true);
            Build.Make("ExitDoorSpawn").At(8, -2);
            GameObject parent = Build.Make("ShipParent", typeof(ShipHealth)).At(0, 3);
            GameObject ship = Build.Make("Ship", parent.transform, typeof(SpriteRenderer), typeof(Collider2D), typeof(Animator), typeof(AudioSource),
                typeof(SpaceShip), typeof(ExampleClass)).Tagged("Ship");
            // The ship's engine: its start clip, then the loop.
            ship.GetComponent<ExampleClass>().engineStartClip = Build.Clip("Ship/Sounds/EngineStart");
            ship.GetComponent<ExampleClass>().engineLoopClip = Build.Clip("Ship/Sounds/EngineLoop");
            GameObject turret = Build.Make("TurretA", ship.transform, typeof(SpriteRenderer), typeof(Animator), typeof(AudioSource), typeof(ShipFireA));
            Build.Make("TurretSpawnA", turret.transform).At(-1, -1);
            Build.Make("TurretSpawnB", ship.transform, typeof(AudioSource), typeof(ShipFireB)).At(1, -1);
            Build.Make("ShipFightSettings", typeof(ShipFightSettings));
            // The blast of the ship's arrival; it removes itself.
            Build.Make("ShipExplosion", typeof(SpriteRenderer), typeof(ShipExplosion)).At(0, 3);
        }

        /// <summary>The dino: rex and rider under "DinoBoss"; the rider rides above the side the dino faces.</summary>
        static void DinoArena()
        {
            RunObjects(true);
            Build.Make("ExitDoorSpawn").At(8, -2);
            Transform dino = Build.Make("DinoBoss", typeof(DinoScript)).At(-4, -1).transform;
            Build.Make("TrexBody", dino, typeof(SpriteRenderer), typeof(Collider2D), typeof(AudioSource), typeof(DinoHealthScript)).Tagged("Rex");
            foreach (string part in new[] { "TRexJaw", "TrexArm", "TrexRArm" })
                Build.Make(part, dino, typeof(SpriteRenderer), typeof(Collider2D)).Tagged("Rex");
            Build.Make("E_Body", dino, typeof(SpriteRenderer), typeof(Collider2D), typeof(AudioSource), typeof(DinoRiderScript), typeof(FollowDino)).Tagged("Rdr");
        }

        /// <summary>The king: the fireball spawns ride with him; KingBossSettings ends the run after his credits.</summary>
        static void KingArena()
        {
            RunObjects(true);
            Build.Make("KingBossSettings", typeof(KingFightSettings));
            Build.Make("KingOrient").At(0, 1);
            Build.Make("CreditsSpawn").At(0, 1);
            GameObject king = Build.Make("SmudgieKing", typeof(SpriteRenderer), typeof(Collider2D), typeof(Animator), typeof(AudioSource),
                typeof(SmudgieKingTeleport)).Tagged("King").At(0, 4);
            Build.Make("KingFireballSpawn", king.transform);
            for (int i = 1; i <= 10; i++)
                Build.Make("KFS" + i, king.transform).At(2 * Mathf.Cos(i * 36 * Mathf.Deg2Rad), 2 * Mathf.Sin(i * 36 * Mathf.Deg2Rad));
        }
    }
}
