/*
 * Drives the game's boss fights and a few scene props through the test host. Each test empties the
 * world with World.Fresh, loads a scene or brings a boss's teleport, advances time with Engine.Run
 * and Engine.Step, and plays animation events by sending their messages. Player shots are built by
 * Blast and Bullet and landed with Hit, which raises OnTriggerEnter2D between the shot and a named
 * collider; EnterPortal does the same between a portal and the player. Health, score, saved prefs
 * and found objects are read back after the steps, and every test ends by checking that the host
 * logged no errors.
 */
using System.Collections.Generic;
using System.Linq;
using Host;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

namespace Game.Tests
{
    public class BossTests
    {
        // The player's shots, as the weapons fire them: a rocket's blast and a machine-gun bullet.
        static Collider2D Blast()
        {
            // The blast is a bare trigger with an AudioSource and ExplosiveDamage; it is never
            // moved, since Hit raises the trigger directly rather than through physics.
            GameObject go = new GameObject("RocketExplosion");
            go.AddComponent<AudioSource>();
            Collider2D c = go.AddComponent<Collider2D>();
            c.isTrigger = true;
            go.AddComponent<ExplosiveDamage>();
            return c;
        }

        static Collider2D Bullet()
        {
            // The bullet pairs a Rigidbody2D with MachineGunController on a trigger collider; like
            // the blast, it only ever reaches a target through Hit.
            GameObject go = new GameObject("MachineGunBullet");
            go.AddComponent<Rigidbody2D>();
            Collider2D c = go.AddComponent<Collider2D>();
            c.isTrigger = true;
            go.AddComponent<MachineGunController>();
            return c;
        }

        /// <summary>
        /// World.Get looks the target up by object name, so the string must name a collider in the
        /// loaded scene, such as a boss body or a limb follower like BicepFollow or ForearmFollow.
        /// </summary>
        static void Hit(Collider2D shot, string target) { Physics2D.Trigger(shot, World.Get<Collider2D>(target), "OnTriggerEnter2D"); }

        /// <summary>
        /// Here the portal owns the trigger and the player MrDoodle is the other party, the reverse
        /// of Hit, where the shot owns it.
        /// </summary>
        static void EnterPortal(string portal) { Physics2D.Trigger(World.Get<Collider2D>(portal), World.Get<Collider2D>("MrDoodle"), "OnTriggerEnter2D"); }

        /// <summary>
        /// Counts live objects by exact name, so clones must be named with their (Clone) suffix;
        /// used where several copies may exist and GameObject.Find would see only one.
        /// </summary>
        static int Count(string name) { return Object.FindObjectsOfType<Transform>().Count(t => t.name == name); }

        /// <summary>A boss's teleport brought at BossSpawn, as SpawnManager brings it after an area's waves.</summary>
        static void Teleport(string path)
        {
            // The single Step lets the teleport run its first frame before the caller looks up the
            // boss it brings.
            Object.Instantiate(Resources.Load(path) as GameObject, World.Get<Transform>("BossSpawn").position, Quaternion.identity);
            Engine.Step();
        }

        /// <summary>The punk boss's fight, in the streets where his teleport lands.</summary>
        static Boss PunkFight()
        {
            // The world is emptied before Menu Load is loaded; the punk's teleport then adds
            // BossSoldier to that scene.
            World.Fresh();
            World.Load("Menu Load");
            Teleport("BossSoldier/BossSoldierTeleport");
            return World.Get<Boss>("BossSoldier");
        }

        [Fact]
        public void PunkBossWaitsForItsSpawnThenWalksAndAttacks()
        {
            Boss boss = PunkFight();
            Animator anim = boss.GetComponent<Animator>();
            TouchController touch = World.Get<TouchController>("CF-Complete-Physics-Platformer");
            // For the first second the boss is held in its spawn: tSpawn is set, both touch flags
            // a and b are on, and neither the walk nor the health bar has started.
            Engine.Run(1);
            Assert.True(anim.GetBool("tSpawn") && touch.a && touch.b);
            Assert.False(anim.GetBool("BossWalk"));
            Assert.Null(GameObject.Find("BossSoldierBar(Clone)"));

            // SpawnStop is the spawn's closing event; half a second after it the flags are
            // cleared, the bar is in place, the camera is at size 6 and the boss walks with
            // positive x velocity.
            boss.gameObject.SendMessage("SpawnStop");
            Engine.Run(0.5f);
            Assert.False(touch.a || touch.b);
            Assert.NotNull(GameObject.Find("BossSoldierBar(Clone)"));
            Assert.Equal(6f, Camera.main.orthographicSize);
            Assert.True(anim.GetBool("BossWalk"));
            Assert.True(boss.GetComponent<Rigidbody2D>().velocity.x > 0);

            // Next to the player the boss waits 1.5 s, then pounds; the pound's animation opens the hit window.
            GameObject doodle = GameObject.Find("MrDoodle");
            // One unit to the right is close enough to stop the walk; checking at 1 s and again at
            // 2 s brackets the wait before the pound.
            doodle.transform.position = boss.transform.position + new Vector3(1, 0, 0);
            Engine.Run(1);
            Assert.True(anim.GetBool("BossIdle"));
            Assert.False(anim.GetBool("tAttack1"));
            Engine.Run(1);
            Assert.True(anim.GetBool("tAttack1"));
            // Before Attack1DamageYes a collision with the bicep leaves health unchanged; after
            // that event the same collision costs health, so damage follows the event and not
            // contact alone.
            float health = doodle.GetComponent<PlayerHealth>().health;
            Physics2D.Collide(World.Get<Collider2D>("MrDoodle"), World.Get<Collider2D>("BicepFollow"));
            Assert.Equal(health, doodle.GetComponent<PlayerHealth>().health);
            boss.gameObject.SendMessage("Attack1DamageYes");
            Physics2D.Collide(World.Get<Collider2D>("MrDoodle"), World.Get<Collider2D>("BicepFollow"));
            Assert.True(doodle.GetComponent<PlayerHealth>().health < health);
            Assert.Empty(Engine.Errors);
        }

        [Fact]
        public void PunkBossTakesHitsOncePerSecondAndFlashesWhenHurt()
        {
            Boss boss = PunkFight();
            boss.gameObject.SendMessage("SpawnStop");
            // One second after SpawnStop the boss can be hit. The blast and the bullet land in the
            // same instant but only one counts: 1000 drops by the blast's 100 to 900, and the
            // bar's 0.9 is 900 of 1000.
            Engine.Run(1);
            Hit(Blast(), "BossSoldier");
            Hit(Bullet(), "BicepFollow");
            Assert.Equal(900f, boss.health);
            Assert.Equal(0.9f, World.Get<Transform>("Bar").localScale.x, 3);
            Assert.Equal(Color.white, boss.mat[0].color);
            // After 1.1 s the once-per-second window has reopened, so a bullet on the forearm,
            // another limb collider, takes 25: 900 to 875.
            Engine.Run(1.1f);
            Hit(Bullet(), "ForearmFollow");
            Assert.Equal(875f, boss.health);

            // Below 650 he flickers white and red; at 250 and below he stays red.
            boss.health = 700;
            // The next blast takes the set 700 to 600, below 650; twenty single steps then catch
            // both colours of the flicker.
            Engine.Run(1.1f);
            Hit(Blast(), "BossSoldier");
            HashSet<Color> seen = new HashSet<Color>();
            for (int i = 0; i < 20; i++) { Engine.Step(); seen.Add(boss.mat[0].color); }
            Assert.Contains(Color.white, seen);
            Assert.Contains(Color.red, seen);
            // 300 less a blast of 100 is 200, inside the always-red range; half a second later
            // every material is red.
            boss.health = 300;
            Engine.Run(1.1f);
            Hit(Blast(), "BossSoldier");
            Engine.Run(0.5f);
            Assert.Equal(200f, boss.health);
            Assert.All(boss.mat, m => Assert.Equal(Color.red, m.color));
            Assert.Empty(Engine.Errors);
        }

        [Fact]
        public void PunkBossDiesPaysExplodesAndItsPortalMovesTheRunOn()
        {
            Boss boss = PunkFight();
            ScoreManager score = World.Get<ScoreManager>("SpawnManager");
            boss.gameObject.SendMessage("SpawnStop");
            Engine.Run(1.1f);
            // Points and money are read before the kill so the payout is measured as a difference:
            // 1000 points and 1500 money.
            int points = score.CurrentScore, money = score.money;
            // 50 health less a blast of 100 goes below zero; a second later the death animation
            // runs, the tag is cleared, PunkRoundDead is saved and one session kill is counted.
            boss.health = 50;
            Hit(Blast(), "BossSoldier");
            Engine.Run(1);
            Assert.True(boss.GetComponent<Animator>().GetBool("BossDeath"));
            Assert.Equal("Untagged", boss.tag);
            Assert.Equal(1, PlayerPrefs.GetInt("PunkRoundDead"));
            Assert.Equal(points + 1000, score.CurrentScore);
            Assert.Equal(money + 1500, score.money);
            Assert.Equal(1, World.Get<UpdateStats>("GameManager").sessionKills);

            // Explode is the death animation's event: it plays DeathExplosion at a point, removes
            // the boss, its limb followers and its bar, and leaves an explosion and the PunkBack
            // portal at (8, -2, 0).
            boss.gameObject.SendMessage("Explode");
            Engine.Step();
            Assert.Contains(AudioSource.PlayedAtPoint, c => c.name == "DeathExplosion");
            Assert.Null(GameObject.Find("BossSoldier"));
            Assert.Null(GameObject.Find("BicepFollow"));
            Assert.Null(GameObject.Find("BossSoldierBar(Clone)"));
            Assert.NotNull(GameObject.Find("BossSoldierExplosion(Clone)"));
            Assert.Equal(new Vector3(8, -2, 0), GameObject.Find("PunkBack(Clone)").transform.position);

            // Entering the portal sets punkDead on SpawnManager and removes the portal within one
            // step.
            EnterPortal("PunkBack(Clone)");
            Engine.Step();
            Assert.True(World.Get<SpawnManager>("SpawnManager").punkDead);
            Assert.Null(GameObject.Find("PunkBack(Clone)"));

            // The blessing: 15 s on, the player is brought to it and the camera follows him again.
            World.Get<BossKilled>("BossKilled").SendMessage("StartIt");
            // StartIt is sent by hand here; the move is checked just past 15 s, and 6 s after that
            // BossKilled has removed itself.
            Engine.Run(15.1f);
            Assert.Equal(World.Get<Transform>("BossKilled").position, World.Get<Transform>("MrDoodle").position);
            Assert.True(World.Get<CameraFollowFinal>("CameraLockOn").enabled);
            Engine.Run(6);
            Assert.Null(GameObject.Find("BossKilled"));
            Assert.Empty(Engine.Errors);
        }

        [Fact]
        public void DinoRexAndRiderTakeHitsAndTheDinoDiesWithItsRider()
        {
            World.Fresh();
            World.Load("Dino Arena");
            DinoHealthScript rex = World.Get<DinoHealthScript>("TrexBody");
            DinoRiderScript rider = World.Get<DinoRiderScript>("E_Body");
            // The rider starts at (-2.5, 1, 0); after 0.5 s of play both targets can be hit.
            Assert.Equal(new Vector3(-2.5f, 1, 0), rider.transform.position);
            Engine.Run(0.5f);
            // Rex and rider keep separate health, so hits on both in the same instant both count:
            // 8000 less 100 is 7900, a bar of 0.9875, and 750 less 25 is 725.
            Hit(Blast(), "TRexJaw");
            Hit(Bullet(), "E_Body");
            Assert.Equal(7900f, rex.health);
            Assert.Equal(725f, rider.health);
            Assert.Equal(0.9875f, World.Get<Transform>("RexHealthBar").localScale.x, 4);
            Assert.Equal(725f / 750f, World.Get<Transform>("RdrHealthBar").localScale.x, 4);

            // A bullet leaves the rider at exactly 10, where he takes no more hits: he dies there.
            rider.health = 35;
            // 35 less 25 leaves 10; within one step the whole DinoBoss is gone, DinoRoundDead is
            // saved and the DinoBack portal stands at (8, -2, 0).
            Engine.Run(0.6f);
            Hit(Bullet(), "E_Body");
            Engine.Step();
            Assert.Null(GameObject.Find("DinoBoss"));
            Assert.Equal(1, PlayerPrefs.GetInt("DinoRoundDead"));
            Assert.Equal(new Vector3(8, -2, 0), GameObject.Find("DinoBack(Clone)").transform.position);
            // As with the punk, the portal sets the dino's flag on SpawnManager and removes
            // itself.
            EnterPortal("DinoBack(Clone)");
            Engine.Step();
            Assert.True(World.Get<SpawnManager>("SpawnManager").dinoDead);
            Assert.Null(GameObject.Find("DinoBack(Clone)"));
            Assert.Empty(Engine.Errors);
        }

        [Fact]
        public void DinoDiesOnceThoughRexAndRiderCallDieEveryFrame()
        {
            World.Fresh();
            World.Load("Dino Arena");
            ScoreManager score = World.Get<ScoreManager>("SpawnManager");
            int points = score.CurrentScore;
            // With 50 health one blast kills the rex; the extra DIE below arrives in the same
            // frame as the deaths it repeats.
            World.Get<DinoHealthScript>("TrexBody").health = 50;
            Engine.Run(0.6f);
            Hit(Blast(), "TrexBody");
            // Rex and rider both call DIE in this frame; the death animation would call it again.
            World.Get<DinoScript>("DinoBoss").SendMessage("DIE");
            // One second on, the death has been paid once only: one saved flag, 1000 points rather
            // than 2000, one session kill, one portal and DinoBoss removed.
            Engine.Run(1);
            Assert.Equal(1, PlayerPrefs.GetInt("DinoRoundDead"));
            Assert.Equal(points + 1000, score.CurrentScore);
            Assert.Equal(1, World.Get<UpdateStats>("GameManager").sessionKills);
            Assert.Equal(1, Count("DinoBack(Clone)"));
            Assert.Null(GameObject.Find("DinoBoss"));
            Assert.Empty(Engine.Errors);
        }

        [Fact]
        public void ShipFiresInTurnsAfterItsSpawnThenDies()
        {
            World.Fresh();
            World.Load("Alien Arena");
            Animator turretA = World.Get<Animator>("TurretA");
            // Six seconds without SpawnStop leave turret A idle, so firing waits on the spawn
            // event rather than on time.
            Engine.Run(6);
            Assert.False(turretA.GetBool("Go"));
            World.Get<SpaceShip>("Ship").SendMessage("SpawnStop");
            // After SpawnStop, at 1 s the camera is at size 6 and turret A still idle; at 5.1 s
            // its Go is set, so its first turn comes between the two.
            Engine.Run(1);
            Assert.Equal(6f, Camera.main.orthographicSize);
            Assert.False(turretA.GetBool("Go"));
            Engine.Run(4.1f);
            Assert.True(turretA.GetBool("Go"));

            // Turret A's animation fires; turret B follows 1 s later and hands the turn back.
            turretA.SendMessage("Shoot");
            Assert.Equal(1, Count("ShipShot(Clone)"));
            Engine.Run(0.9f);
            Assert.Equal(1, Count("ShipShot(Clone)"));
            Engine.Run(0.2f);
            Assert.Equal(2, Count("ShipShot(Clone)"));
            Assert.True(World.Get<ShipFireA>("TurretA").attack);

            // The ship's health sits on ShipParent while the collider hit is Ship. A bullet takes
            // 25, 1000 to 975; from 50, a blast after the cooldown destroys the parent and saves
            // AlianRoundDead, and the SpaceshipBack portal sets alienDead.
            ShipHealth ship = World.Get<ShipHealth>("ShipParent");
            Hit(Bullet(), "Ship");
            Assert.Equal(975f, ship.health);
            ship.health = 50;
            Engine.Run(1.1f);
            Hit(Blast(), "Ship");
            Engine.Step();
            Assert.Null(GameObject.Find("ShipParent"));
            Assert.Equal(1, PlayerPrefs.GetInt("AlianRoundDead"));
            EnterPortal("SpaceshipBack(Clone)");
            Engine.Step();
            Assert.True(World.Get<SpawnManager>("SpawnManager").alienDead);
            Assert.Empty(Engine.Errors);
        }

        [Fact]
        public void KingTeleportsCastsFireballsDiesAndTheRunEndsAtTheTitle()
        {
            World.Fresh();
            World.Load("King Arena");
            SmudgieKingTeleport king = World.Get<SmudgieKingTeleport>("SmudgieKing");
            // Right after loading, touch flag a is already on.
            Assert.True(World.Get<TouchController>("CF-Complete-Physics-Platformer").a);
            // After 18.1 s, a Tick event and 0.1 s more move the king to (-5, 4, 0) and start
            // Attack1.
            Engine.Run(18.1f);
            king.SendMessage("Tick");
            Engine.Run(0.1f);
            Assert.Equal(new Vector3(-5, 4, 0), king.transform.position);
            Assert.True(king.GetComponent<Animator>().GetBool("Attack1"));
            // Teleport, Fire and Fire4 are sent as his animation would: the first leaves a
            // Teleport effect, the other two together spawn one each of six fireballs, the plain
            // prefab and numbers 9 to 13, with fireball 12 flying at (12.5, 2.5); all are gone 2.1
            // s later.
            king.SendMessage("Teleport");
            Assert.NotNull(GameObject.Find("Teleport(Clone)"));
            king.SendMessage("Fire");
            king.SendMessage("Fire4");
            foreach (string n in new[] { "", "9", "10", "11", "12", "13" })
                Assert.Equal(1, Count("KingFireball" + n + "(Clone)"));
            Assert.Equal(new Vector2(12.5f, 2.5f), World.Get<Rigidbody2D>("KingFireball12(Clone)").velocity);
            Engine.Run(2.1f);
            Assert.Null(GameObject.Find("Teleport(Clone)"));
            Assert.Null(GameObject.Find("KingFireball12(Clone)"));

            // A blast leaves the king at 2375; from 100, a second blast after the 0.6 s wait kills
            // him, setting Death and saving the King pref.
            Hit(Blast(), "SmudgieKing");
            Assert.Equal(2375f, king.health);
            king.health = 100;
            Engine.Run(0.6f);
            Hit(Blast(), "SmudgieKing");
            Engine.Step();
            Assert.True(king.GetComponent<Animator>().GetBool("Death"));
            Assert.Equal(1, PlayerPrefs.GetInt("King"));
            // Points are read after the death and before Explode, so the 5000 is Explode's payment
            // alone.
            int points = World.Get<ScoreManager>("SpawnManager").CurrentScore;
            // His death animation: Credits2, then Explode, which pays and brings the credits; the title
            // returns once the credits have removed themselves.
            king.SendMessage("Credits2");
            king.SendMessage("Explode");
            Assert.Equal(points + 5000, World.Get<ScoreManager>("SpawnManager").CurrentScore);
            // The credits are a BossKilled clone at (0, 1, 0); the king himself is gone one step
            // later.
            GameObject credits = GameObject.Find("BossKilled(Clone)");
            Assert.Equal(new Vector3(0, 1, 0), credits.transform.position);
            Engine.Step();
            Assert.Null(GameObject.Find("SmudgieKing"));
            // Counted from Thing, the scene is still King Arena at 5.9 s and Opening Scene at 6.1
            // s, and the player does not carry over into the title.
            credits.SendMessage("Thing");
            Engine.Run(5.9f);
            Assert.Equal("King Arena", SceneManager.GetActiveScene().name);
            Engine.Run(0.2f);
            Assert.Equal("Opening Scene", SceneManager.GetActiveScene().name);
            Assert.Null(GameObject.Find("MrDoodle"));
            Assert.Empty(Engine.Errors);
        }

        [Fact]
        public void MachineBossTakesBazookaAndMachineGunHitsAndDies()
        {
            World.Fresh();
            World.Load("LevelGen4");
            // LevelGen4 hosts the machine boss, brought by its teleport like the punk; after 1.1 s
            // it is found by name and can be hit.
            Teleport("MachineBoss/MachineBossTeleport");
            Engine.Run(1.1f);
            MachineBoss boss = World.Get<MachineBoss>("Boss_Machine");
            ScoreManager score = World.Get<ScoreManager>("SpawnManager");
            // Blast and bullet in one instant count once: 900 is one blast's 100 off 1000.
            Hit(Blast(), "Boss_Machine");
            Hit(Bullet(), "Boss_Machine");
            Assert.Equal(900f, boss.health);
            // From 120 a blast after the cooldown leaves 20, and a bullet after the next cooldown
            // leaves -5, which kills; points are read just before that hit so the 1000 is the
            // kill's alone.
            boss.health = 120;
            Engine.Run(1.1f);
            Hit(Blast(), "Boss_Machine");
            Engine.Run(1.1f);
            int points = score.CurrentScore;
            Hit(Bullet(), "Boss_Machine");
            Engine.Run(1);
            Assert.Null(GameObject.Find("Boss_Machine"));
            Assert.Equal(1, PlayerPrefs.GetInt("MachineRoundDead"));
            Assert.Equal(points + 1000, score.CurrentScore);
            // Unlike the punk's and dino's portals at (8, -2, 0), the machine's portal stands at
            // BossSpawn.
            Assert.Equal(World.Get<Transform>("BossSpawn").position, GameObject.Find("MachineBack(Clone)").transform.position);
            EnterPortal("MachineBack(Clone)");
            Engine.Step();
            Assert.True(World.Get<SpawnManager>("SpawnManager").machineDead);
            Assert.Empty(Engine.Errors);
        }
        [Fact]
        public void StreetBlocksPlayInStayOutAndStayOutAsThePlayerPasses()
        {
            // Maps each block script to the prefix of its clips; every state clip is that prefix
            // plus StayOut, In, Stay or Out.
            Dictionary<System.Type, string> clips = new Dictionary<System.Type, string>
            {
                { typeof(StreetsBlock), "StreetsBlock" }, { typeof(StreetsNight2Block), "StreetsNight2TierBlock" },
                { typeof(StreetsMinibossBlock), "StreetsMinibossBlock" }, { typeof(StreetsStarter), "StreetsStarter" }
            };
            HashSet<System.Type> played = new HashSet<System.Type>();
            // Seeds alternate LevelGen2 and LevelGen3 and stop once all four block types have
            // played, at most 12 seeds; the final assertion fails if any type never appeared.
            for (int seed = 0; seed < 12 && played.Count < clips.Count; seed++)
            {
                World.Fresh(seed);
                World.Load(seed % 2 == 0 ? "LevelGen2" : "LevelGen3");
                Engine.Run(0.5f);
                Collider2D player = World.Get<Collider2D>("MrDoodle");
                foreach (Animation block in Object.FindObjectsOfType<Animation>())
                {
                    // A block's type is its first script found in the map; First throws if an
                    // animated block carries none of the four.
                    System.Type type = block.GetComponents<MonoBehaviour>().Select(m => m.GetType()).First(clips.ContainsKey);
                    string clip = clips[type];
                    Collider2D area = block.GetComponent<Collider2D>();
                    // The cycle checked: idle blocks play StayOut, entering and staying play In,
                    // still staying after 0.6 s plays Stay, leaving plays Out by the next step,
                    // and the Stop event returns to StayOut.
                    Assert.True(block.IsPlaying(clip + "StayOut"));
                    Physics2D.Trigger(area, player, "OnTriggerEnter2D");
                    Physics2D.Trigger(area, player, "OnTriggerStay2D");
                    Assert.True(block.IsPlaying(clip + "In"));
                    Engine.Run(0.6f);
                    Physics2D.Trigger(area, player, "OnTriggerStay2D");
                    Assert.True(block.IsPlaying(clip + "Stay"));
                    Physics2D.Trigger(area, player, "OnTriggerExit2D");
                    Engine.Step();
                    Assert.True(block.IsPlaying(clip + "Out"));
                    block.SendMessage("Stop");
                    Engine.Step();
                    Assert.True(block.IsPlaying(clip + "StayOut"));
                    played.Add(type);
                }
                Assert.Empty(Engine.Errors);
            }
            Assert.Equal(clips.Count, played.Count);
        }

        [Fact]
        public void ExplosionsRemoveThemselves()
        {
            // 0.62 s from their start, then one more second, however long the game has run.
            World.Fresh();
            // Running 1.5 s before the load makes both explosions start late in game time; they
            // still stand 1.5 s after their start and are gone by 1.7 s, past 0.62 + 1 = 1.62.
            Engine.Run(1.5f);
            World.Load("Alien Arena");
            Object.Instantiate(Resources.Load("BossSoldier/BossSoldierExplosion") as GameObject);
            Engine.Run(1.5f);
            Assert.NotNull(GameObject.Find("ShipExplosion"));
            Assert.NotNull(GameObject.Find("BossSoldierExplosion(Clone)"));
            Engine.Run(0.2f);
            Assert.Null(GameObject.Find("ShipExplosion"));
            Assert.Null(GameObject.Find("BossSoldierExplosion(Clone)"));
            Assert.Empty(Engine.Errors);
        }

        [Fact]
        public void ASpriteTurnsToFaceItsTargetEachTimeItCrosses()
        {
            World.Fresh();
            // The sprite sits at the origin, so a target at x = 3 must give right.x of 1 and one
            // at -3 give -1; the order -3, 3, -3 checks a turn each way.
            FlipRotation sprite = new GameObject("Sprite").AddComponent<FlipRotation>();
            sprite.target = new GameObject("Target").transform;
            foreach (float x in new[] { -3f, 3f, -3f })
            {
                sprite.target.position = new Vector3(x, 0, 0);
                Engine.Step();
                Assert.Equal(x > 0 ? 1f : -1f, sprite.transform.right.x, 3);
            }
            Assert.Empty(Engine.Errors);
        }

        [Fact]
        public void ParticlesTakeTheirSortingLayer()
        {
            World.Fresh();
            World.Load("Menu Load");
            Engine.Run(0.5f);
            // Every smoke carrying SetParticleSortingLayer, found after 0.5 s, must draw on
            // Foreground.
            SetParticleSortingLayer[] smokes = Object.FindObjectsOfType<SetParticleSortingLayer>();
            Assert.NotEmpty(smokes);
            Assert.All(smokes, s => Assert.Equal("Foreground", s.GetComponent<Renderer>().sortingLayerName));
            // A rocket sets a gunner on fire; the flames draw on the enemies' layer.
            GameObject gunner = Object.Instantiate(Resources.Load("Punk/Gunner") as GameObject, new Vector3(3, 0, 0), Quaternion.identity);
            Engine.Step();
            Physics2D.Trigger(Blast(), gunner.GetComponent<Collider2D>(), "OnTriggerEnter2D");
            Engine.Step();
            Assert.Equal("NPC", gunner.transform.Find("FireBurn(Clone)").GetComponent<Renderer>().sortingLayerName);
            Assert.Empty(Engine.Errors);
        }

        [Fact]
        public void ShipEngineLoopsAfterItsStartClip()
        {
            World.Fresh();
            // The start clip's length is set to 1 s after one Step; at 0.9 s only it has played,
            // and by 1.1 s the loop clip follows as the source's looping clip.
            SceneManager.LoadScene("Alien Arena");
            Engine.Step();
            ExampleClass engine = World.Get<ExampleClass>("Ship");
            engine.engineStartClip.length = 1;
            AudioSource source = engine.GetComponent<AudioSource>();
            Engine.Run(0.9f);
            Assert.Equal(new[] { engine.engineStartClip }, source.played);
            Engine.Run(0.2f);
            Assert.Equal(new[] { engine.engineStartClip, engine.engineLoopClip }, source.played);
            Assert.True(source.loop);
            Assert.Same(engine.engineLoopClip, source.clip);
            Assert.Empty(Engine.Errors);
        }

        [Fact]
        public void LevelUpPickupBobsAroundWhereItStands()
        {
            World.Fresh();
            World.Load("Menu Load");
            GameObject loot = World.Get<SpawnManager>("SpawnManager").loot;
            loot.SetActive(true);
            Engine.Step();
            // The loot's y is tracked over 60 steps; its spread must exceed 0.15 and stay within
            // 0.2, with a small allowance for float error.
            float y = loot.transform.position.y, low = y, high = y;
            for (int i = 0; i < 60; i++)
            {
                Engine.Step();
                low = System.Math.Min(low, loot.transform.position.y);
                high = System.Math.Max(high, loot.transform.position.y);
            }
            Assert.True(high - low > 0.15f && high - low <= 0.2001f);
            Assert.Empty(Engine.Errors);
        }
    }
}
