/*
 * Tests the player's weapons, damage, combo scoring, shop and weapon swipes in Menu Load through
 * the test host. Input goes through Program.Execute as press, click and wait commands, collisions
 * and triggers are raised by hand with Physics2D, and state is read back from components,
 * PlayerPrefs, UI texts and played clips. Spawn places Resources prefabs, Shot builds a bare
 * player shot, Health reads any script's public health field, and Equipped checks that exactly one
 * weapon is on across icon, animator, flag and held renderer. Every test ends by asserting that no
 * engine errors were logged.
 */
using System;
using System.Linq;
using Host;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using Object = UnityEngine.Object;

namespace Game.Tests
{
    public class PlayerTests
    {
        [Fact]
        public void FireOneChainsFiveSlashesThatLungeAndResetAfterASecond()
        {
            World.Fresh();
            World.Load("Menu Load");
            GameObject doodle = GameObject.Find("MrDoodle");
            Animator anim = doodle.GetComponent<Animator>();
            Rigidbody2D body = doodle.GetComponent<Rigidbody2D>();
            // The sword is given and grounded set by hand, with no purchase or landing.
            doodle.GetComponent<Pickup>().Sword = true;
            doodle.GetComponent<Player>().grounded = true;

            // Expected x velocity after each slash: 7 on the first, 5 on the middle three, 3 on
            // the fifth.
            float[] lunges = { 7, 5, 5, 5, 3 };
            for (int slash = 1; slash <= 5; slash++)
            {
                // The touch button and the on-screen fight button both reach Fight as Fire1.
                Program.Execute(slash % 2 == 1 ? "press Fire1" : "click FightButton Clicked2");
                // After each press only that slash's bool is on and the other four are off.
                for (int s = 1; s <= 5; s++)
                    Assert.Equal(s == slash, anim.GetBool("Slash" + s));
                Assert.Equal(lunges[slash - 1], body.velocity.x);
            }
            // Each slash plays one sword clip at a point, five in all.
            Assert.Equal(5, AudioSource.PlayedAtPoint.Count(c => c.name.StartsWith("DoodleSword")));

            // A sixth press leaves Slash5 on; it is still on at 0.8 s, off by 1.1 s, and the next
            // press starts again at Slash1 with the 7 lunge.
            Program.Execute("press Fire1");
            Program.Execute("wait 0.8");
            Assert.True(anim.GetBool("Slash5"));
            Program.Execute("wait 0.3");
            Assert.False(anim.GetBool("Slash5"));
            Program.Execute("press Fire1");
            Assert.True(anim.GetBool("Slash1"));
            Assert.Equal(7f, body.velocity.x);
            Assert.Empty(Engine.Errors);
        }

        [Fact]
        public void MachineGunBulletsAndRocketBlastsHurtWhatTheyHitByTag()
        {
            World.Fresh();
            World.Load("Menu Load");
            ScoreManager score = World.Get<ScoreManager>("SpawnManager");
            // The gunner stands at (4, 2); the bare bullet gets one step before MachineGunShoot
            // gives it x velocity 1.
            GameObject gunner = Spawn("Punk/Gunner", 4, 2);
            Collider2D bullet = Shot(typeof(MachineGunController));
            Engine.Step();
            bullet.SendMessage("MachineGunShoot");
            Assert.Equal(1f, bullet.GetComponent<Rigidbody2D>().velocity.x);

            // One bullet leaves the gunner at 30 and three more kill it; the next step pays 100
            // points and 50 money.
            Physics2D.Trigger(bullet, gunner.GetComponent<Collider2D>(), "OnTriggerEnter2D");
            Assert.Equal(30f, gunner.GetComponent<GunnerHealth>().health);
            for (int i = 0; i < 3; i++)
                Physics2D.Trigger(bullet, gunner.GetComponent<Collider2D>(), "OnTriggerEnter2D");
            int points = score.CurrentScore, money = score.money;
            Engine.Step();
            Assert.Equal(points + 100, score.CurrentScore);
            Assert.Equal(money + 50, score.money);
            // Within a second the bullet has removed itself.
            Program.Execute("wait 1");
            Assert.True(bullet == null);

            GameObject goon = Spawn("Goon/SmudgieGoonLeft", -4, 2);
            GameObject doodle = GameObject.Find("MrDoodle");
            // The blast plays DoodleRocketExplode once started and hurts by tag: the goon drops to
            // -60 while the player, hit by the same blast, stays at 100.
            Collider2D blast = Shot(typeof(AudioSource), typeof(ExplosiveDamage));
            Engine.Step();
            Assert.Contains(blast.GetComponent<AudioSource>().played, c => c.name == "DoodleRocketExplode");
            Physics2D.Trigger(blast, goon.GetComponent<Collider2D>(), "OnTriggerEnter2D");
            Physics2D.Trigger(blast, doodle.GetComponent<Collider2D>(), "OnTriggerEnter2D");
            Assert.Equal(-60f, goon.GetComponent<EnemyHealth>().health);
            Assert.Equal(100f, doodle.GetComponent<PlayerHealth>().health);
            // The goon is removed one step after its health falls below zero.
            Engine.Step();
            Assert.True(goon == null);
            Assert.Empty(Engine.Errors);
        }

        [Fact]
        public void HitsByTagCostHealthWithCooldownKnockbackVoiceAndFlashAndLootLevelsUp()
        {
            World.Fresh();
            World.Load("Menu Load");
            GameObject doodle = GameObject.Find("MrDoodle");
            PlayerHealth ph = doodle.GetComponent<PlayerHealth>();
            Rigidbody2D body = doodle.GetComponent<Rigidbody2D>();
            AudioSource voice = doodle.GetComponent<AudioSource>();
            Collider2D me = doodle.GetComponent<Collider2D>();
            Text healthText = GameObject.FindWithTag("HealthText").GetComponent<Text>();
            // The hit window is counted from time 0, so the first 2.5 s of the program take no hits.
            Program.Execute("wait 2.5");

            // Character 1 picks the MsDoodle voice. Two collisions in the same instant cost 10
            // once: 100 to 90, shown as 90, with one hurt clip.
            PlayerPrefs.SetInt("Character", 1);
            Collider2D bullet = Spawn("Punk/Shot", 3, 2).GetComponent<Collider2D>();
            Physics2D.Collide(me, bullet);
            Physics2D.Collide(me, bullet);
            Assert.Equal(90f, ph.health);
            Assert.Equal("90", healthText.text);
            // The shot at x = 3 knocks the player to (-6, 7); the BigShot later at x = -3 gives
            // +6, so the push is away from the shot's side.
            Assert.Equal(-6f, body.velocity.x);
            Assert.Equal(7f, body.velocity.y);
            Assert.Single(voice.played);
            Assert.StartsWith("MsDoodleHurt", voice.played[0].name);
            Assert.True(ph.flashing);
            // After 1.1 s the flash has ended on white, but the hit window is still shut: a third
            // collision costs nothing.
            Program.Execute("wait 1.1");
            Assert.False(ph.flashing);
            Assert.Equal(Color.white, ph.mat[0].color);
            Physics2D.Collide(me, bullet);
            Assert.Equal(90f, ph.health);

            // 2.6 s after the hit the window is open; velocity is zeroed so the new knockback
            // reads cleanly, and a BigShot takes 25, 90 to 65, in the DoodleHurt voice of
            // Character 0.
            Program.Execute("wait 1.5");
            PlayerPrefs.SetInt("Character", 0);
            body.velocity = Vector2.zero;
            Physics2D.Collide(me, Spawn("Punk/BigShot", -3, 2).GetComponent<Collider2D>());
            Assert.Equal("65", healthText.text);
            Assert.Equal(6f, body.velocity.x);
            Assert.StartsWith("DoodleHurt", voice.played.Last().name);

            // The loot is a child of SpawnManager under the player; touching it raises the level
            // to 1, plays LevelUpPlaceholder and updates LevelText, and a step later it is gone.
            GameObject loot = doodle.transform.Find("SpawnManager").Find("Loot").gameObject;
            loot.SetActive(true);
            Engine.Step();
            Physics2D.Trigger(loot.GetComponent<Collider2D>(), me, "OnTriggerEnter2D");
            Assert.Equal(1, ph.level);
            Assert.Contains(AudioSource.PlayedAtPoint, c => c.name == "LevelUpPlaceholder");
            Assert.Equal("1", GameObject.FindWithTag("LevelText").GetComponent<Text>().text);
            Engine.Step();
            Assert.True(loot == null);
            Assert.Empty(Engine.Errors);
        }

        [Fact]
        public void EachEnemyTakesRocketAndBulletDiesAndReportsItsKill()
        {
            // Each prefab with its base kill reward, which the score multiplies by the current
            // combo tier.
            var enemies = new (string path, int reward)[]
            {
                ("Goon/SmudgieGoonLeft", 50), ("Ninja/NinjaSmudgie", 200), ("Jetpack/JetpackSmudgie", 150),
                ("Punk/Gunner", 100), ("Punk/Sniper", 100), ("MiniBosses/SmudgieGoonMiniboss", 500),
                ("MiniBosses/GunnerMiniboss", 500), ("MiniBosses/NinjaMiniboss", 500), ("MiniBosses/JetpackMiniboss", 500)
            };
            World.Fresh();
            World.Load("Menu Load");
            Program.Execute("wait 0.5");
            ScoreManager score = World.Get<ScoreManager>("SpawnManager");
            SpawnCounter counter = World.Get<SpawnCounter>("SpawnManager");
            UpdateStats stats = World.Get<UpdateStats>("GameManager");
            // One bullet and one blast serve every enemy; they never move, since the triggers are
            // raised directly.
            Collider2D bullet = Shot(typeof(MachineGunController)), blast = Shot(typeof(AudioSource), typeof(ExplosiveDamage));
            foreach (var e in enemies)
            {
                GameObject enemy = Spawn(e.path, 5, 2);
                // Counted as SpawnWaves counts what it spawns.
                counter.enemyCount++;
                Engine.Step();
                Collider2D body = enemy.GetComponent<Collider2D>();
                // Each enemy must lose health first to the rocket and then to a bullet, so both
                // damage paths reach every script tested.
                float full = Health(enemy);
                Physics2D.Trigger(blast, body, "OnTriggerEnter2D");
                float afterRocket = Health(enemy);
                Assert.True(afterRocket < full, e.path + " takes no rocket damage");
                Physics2D.Trigger(bullet, body, "OnTriggerEnter2D");
                Assert.True(Health(enemy) < afterRocket, e.path + " takes no bullet damage");
                // Bullets keep landing while Health reads 5 or more.
                while (Health(enemy) >= 5)
                    Physics2D.Trigger(bullet, body, "OnTriggerEnter2D");

                // Read before the death step: the payout is reward times numberOfMults, one
                // session kill, the counter one lower, and the body gone 2.5 s later.
                int points = score.CurrentScore, kills = stats.sessionKills, count = counter.enemyCount, tier = score.numberOfMults;
                Engine.Step();
                Assert.Equal(points + e.reward * tier, score.CurrentScore);
                Assert.Equal(kills + 1, stats.sessionKills);
                Assert.Equal(count - 1, counter.enemyCount);
                Program.Execute("wait 2.5");
                Assert.True(enemy == null, e.path + " is not removed");
            }
            Assert.Empty(Engine.Errors);
        }

        [Fact]
        public void ADyingSniperOrGunnerStopsItsOwnGunOnly()
        {
            World.Fresh();
            World.Load("Menu Load");
            // Two snipers at x = -5 and 5 and a gunner at 9, all at y = 2.
            GameObject[] shooters = { Spawn("Punk/Sniper", -5, 2), Spawn("Punk/Sniper", 5, 2), Spawn("Punk/Gunner", 9, 2) };
            Engine.Step();
            // Their death animations' Stop event, on the second sniper and the gunner.
            shooters[1].SendMessage("Stop");
            shooters[2].SendMessage("Stop");
            Program.Execute("wait 2.1");
            // For each shooter, counts Shot clones standing exactly at its Shootercopy child after
            // 2.1 s: the unstopped first sniper has fired once, the two stopped none.
            int[] shots = shooters.Select(s => Object.FindObjectsOfType<Transform>().Count(t => t.name == "Shot(Clone)"
                && Vector3.Distance(t.position, s.GetComponentInChildren<Shootercopy>().transform.position) < 1e-3f)).ToArray();
            Assert.Equal(new[] { 1, 0, 0 }, shots);
            Assert.Empty(Engine.Errors);
        }

        [Fact]
        public void KillRewardsClimbWithTheComboAndResetOnTimeoutOrFlash()
        {
            World.Fresh();
            World.Load("Menu Load");
            GameObject spawner = GameObject.Find("SpawnManager");
            ScoreManager sm = spawner.GetComponent<ScoreManager>();
            int score = sm.CurrentScore, money = sm.money;
            // Eleven smudgiekill messages in a row: kill n pays 50 times n, capped at 10, so the
            // tenth and eleventh both pay 500; money gains half of each pay.
            for (int tier = 1; tier <= 11; tier++)
            {
                spawner.SendMessage("smudgiekill");
                int pay = 50 * Math.Min(tier, 10);
                Assert.Equal(score += pay, sm.CurrentScore);
                Assert.Equal(money += pay / 2, sm.money);
            }
            // At the cap x10 is set; one step lets the score and money texts catch up.
            Assert.True(sm.x10);
            Engine.Step();
            Assert.Equal(score.ToString(), World.Get<Text>("ScorePoints").text);
            Assert.Equal("$" + money, World.Get<Text>("MoneyPoints").text);

            // After 6 s the combo has timed out, so two ninja kills pay 200 and 400; a hit on the
            // player resets it, and the next ninja kill pays 200 again.
            Program.Execute("wait 6");
            spawner.SendMessage("NinjaKill");
            spawner.SendMessage("NinjaKill");
            Assert.Equal(score += 200 + 400, sm.CurrentScore);
            GameObject doodle = GameObject.Find("MrDoodle");
            Physics2D.Collide(doodle.GetComponent<Collider2D>(), Spawn("Punk/Shot", 3, 2).GetComponent<Collider2D>());
            Engine.Step();
            spawner.SendMessage("NinjaKill");
            Assert.Equal(score += 200, sm.CurrentScore);

            // tentoken adds 10 money; bosskill adds a flat 1000 points and 1500 money with no
            // combo factor, though a kill has just raised the tier.
            money = sm.money;
            spawner.SendMessage("tentoken");
            Assert.Equal(money + 10, sm.money);
            spawner.SendMessage("bosskill");
            Assert.Equal(score + 1000, sm.CurrentScore);
            Assert.Equal(money + 10 + 1500, sm.money);
            Assert.Empty(Engine.Errors);
        }

        [Fact]
        public void HatsCostAThousandShowSoldAndTheShopClosesBackToTheMinimap()
        {
            World.Fresh();
            World.Load("Menu Load");
            ScoreManager sm = World.Get<ScoreManager>("SpawnManager");
            // 1500 buys the bandanna at 1000, leaving 500; it is saved, tagged Sold, its button
            // removed and MoneyT refreshed.
            sm.money = 1500;
            Program.Execute("click PlayGui ClickOnBandanna1");
            Assert.Equal(500, sm.money);
            Assert.Equal(1, PlayerPrefs.GetInt("bandanna1"));
            Assert.Equal("Sold", World.Get<Text>("bandanna1tag").text);
            Assert.Null(GameObject.Find("bandanna1Button"));
            Assert.Equal("$500", World.Get<Text>("MoneyT").text);

            // At 500 the cowboy is refused: no money is taken, NotEnough plays and the tag still
            // shows $1000; BuyGranade then takes the last 500.
            Program.Execute("click PlayGui ClickOnCowboy");
            Assert.Equal(500, sm.money);
            Assert.Equal(0, PlayerPrefs.GetInt("cowboy"));
            Assert.True(World.Get<Animator>("NotEnough").GetBool("Go"));
            Assert.Equal("$1000", World.Get<Text>("cowboytag").text);
            Program.Execute("click SpawnManager BuyGranade");
            Assert.Equal(0, sm.money);

            // The shop was opened from the touch controller, which hid the minimap.
            KGFMapSystem map = World.Get<KGFMapSystem>("KGFMapSystem");
            Camera minimap = World.Get<Camera>("camera_minimap");
            TouchController touch = World.Get<TouchController>("CF-Complete-Physics-Platformer");
            // ShopExitPress must undo each of these four settings and remove GraphSubMenu.
            map.isPressed = true;
            minimap.enabled = false;
            touch.isShopMenu = touch.didShopMenuCreate = true;
            Program.Execute("click PlayGui ShopExitPress");
            Assert.Null(GameObject.Find("GraphSubMenu"));
            Assert.False(map.isPressed);
            Assert.True(minimap.enabled);
            Assert.False(touch.isShopMenu || touch.didShopMenuCreate);
            Assert.Empty(Engine.Errors);
        }

        [Fact]
        public void BoughtWeaponsFillTheSlotsAndSwipesCycleThemEquippingExactlyOne()
        {
            World.Fresh();
            World.Load("Menu Load");
            GameObject doodle = GameObject.Find("MrDoodle");
            PlayerHealth ph = doodle.GetComponent<PlayerHealth>();
            // With nothing carried, a swipe that wraps to First equips nothing.
            foreach (int from in new[] { 0, 2, 3, 4, 5, 6, 7, 8 })
            {
                // Each start value is set, then swiped once through the click command.
                ph.swipes = from;
                Program.Execute("click MrDoodle Swipe");
                Assert.False(ph.launcher.enabled || doodle.GetComponent<Player>().Bazooka, "from " + from);
            }
            Assert.Empty(Engine.Errors);

            // Their prices: $1000, $1000 and $3000.
            World.Get<ScoreManager>("SpawnManager").money = 5000;
            // 5000 is exactly the three prices, so all are bought; the last one, the machine gun,
            // is in hand with swipes at 3.
            foreach (string weapon in new[] { "Bazooka", "Shotgun", "Machinegun" })
                Program.Execute("click PlayGui ClickOn" + weapon);
            Assert.Equal("machinegun", Equipped(doodle));
            Assert.Equal(3, ph.swipes);

            // Raising swipes and calling Swipe steps through the three carried weapons in slot
            // order and wraps back to the launcher.
            foreach (string next in new[] { "launcher", "shotgun", "machinegun", "launcher" })
            {
                ph.swipes++;
                ph.Swipe();
                Assert.Equal(next, Equipped(doodle));
            }
            // Swipes of 0 selects the machine gun and sets swipes back to 3.
            ph.swipes = 0;
            ph.Swipe();
            Assert.Equal("machinegun", Equipped(doodle));
            Assert.Equal(3, ph.swipes);
            Assert.Empty(Engine.Errors);
        }

        [Fact]
        public void AWeaponBoughtGoesIntoHandAndIsRefusedTwiceOrWithoutTheMoney()
        {
            World.Fresh();
            World.Load("Menu Load");
            ScoreManager sm = World.Get<ScoreManager>("SpawnManager");
            Animator notEnough = World.Get<Animator>("NotEnough");
            Pickup pick = World.Get<Pickup>("MrDoodle");
            // A new run starts with no money; kills earn it.
            Assert.Equal(0, sm.money);
            // 3500 buys the shotgun at 1000, leaving 2500; the clone becomes Pickup.First,
            // parented to M_Arm with its collider off, and is equipped with no NotEnough.
            sm.money = 3500;
            Program.Execute("click PlayGui ClickOnShotgun");
            Assert.Equal(2500, sm.money);
            Assert.Equal(1, PlayerPrefs.GetInt("Shotgun"));
            Assert.Equal("Shotgun(Clone)", pick.First.name);
            Assert.Same(World.Get<Transform>("M_Arm"), pick.First.transform.parent);
            Assert.False(pick.First.GetComponent<Collider2D>().enabled);
            Assert.Equal("shotgun", Equipped(pick.gameObject));
            Assert.False(notEnough.GetBool("Go"));

            // Go is reset first so each refusal shows on its own: the shotgun is already owned,
            // the machine gun costs 3000 against 2500; neither takes money or fills Second.
            foreach (string refused in new[] { "ClickOnShotgun", "ClickOnMachinegun" })
            {
                notEnough.ResetTrigger("Go");
                Program.Execute("click PlayGui " + refused);
                Assert.True(notEnough.GetBool("Go"), refused);
                Assert.Equal(2500, sm.money);
                Assert.Null(pick.Second);
            }
            Assert.Equal(0, PlayerPrefs.GetInt("Machinegun"));
            Assert.Empty(Engine.Errors);
        }

        [Fact]
        public void Contact_EnemyShotsAndFireballsHurtAsSolidsAndATriggerIsRefused()
        {
            World.Fresh();
            World.Load("Menu Load");
            PlayerHealth ph = World.Get<PlayerHealth>("MrDoodle");
            Collider2D me = World.Get<Collider2D>("MrDoodle");
            // The 2.5 s wait opens the hit window; a king fireball collision costs 25, 100 to 75.
            Program.Execute("wait 2.5");
            Physics2D.Collide(me, Spawn("SmudgieKing/KingFireball", 3, 2).GetComponent<Collider2D>());
            Assert.Equal(75f, ph.health);
            Program.Execute("wait 2.6");
            // 2.6 s later the window is open again. The star as a trigger does nothing and starts
            // no cooldown, since the same star made solid costs 10 right after.
            Collider2D star = Spawn("Ninja/NinjaMinibossStar", 3, 2).GetComponent<Collider2D>();
            star.isTrigger = true;
            Physics2D.Collide(me, star);
            Assert.Equal(75f, ph.health);
            star.isTrigger = false;
            Physics2D.Collide(me, star);
            Assert.Equal(65f, ph.health);
            Assert.Empty(Engine.Errors);
        }

        [Fact]
        public void HealthChange_IconsFollowTheShareLeftAndBelowFiveThePlayerDies()
        {
            World.Fresh();
            World.Load("Menu Load");
            GameObject doodle = GameObject.Find("MrDoodle");
            PlayerHealth ph = doodle.GetComponent<PlayerHealth>();
            // One BigShot at 25 a hit is reused; after each 2.6 s wait health goes 75, 50, 25 and
            // 0, activating HealthOK, HealthBad, HealthAwful and HealthDead in turn, one icon at a
            // time.
            Collider2D rocket = Spawn("Punk/BigShot", 3, 2).GetComponent<Collider2D>();
            Program.Execute("wait 2.5");
            foreach (string icon in new[] { "HealthOK", "HealthBad", "HealthAwful", "HealthDead" })
            {
                Assert.False(ph.IsDead);
                Physics2D.Collide(doodle.GetComponent<Collider2D>(), rocket);
                GameObject[] icons = { ph.healthOk, ph.healthBad, ph.healthAwful, ph.healthDead };
                Assert.Equal(new[] { icon }, icons.Where(i => i.activeSelf).Select(i => i.name));
                Program.Execute("wait 2.6");
            }
            // At 0 the player is dead, the lost screen shows and DeathPenalty is saved; a further
            // collision leaves health at 0.
            Assert.Equal(0f, ph.health);
            Assert.True(ph.IsDead);
            Assert.True(ph.lostgui.activeInHierarchy);
            Assert.Equal(1, PlayerPrefs.GetInt("DeathPenalty"));
            Physics2D.Collide(doodle.GetComponent<Collider2D>(), rocket);
            Assert.Equal(0f, ph.health);
            Assert.Empty(Engine.Errors);
        }

        [Fact]
        public void EnemyDeath_IsCountedOnceHoweverOftenTheBodyIsHitAfter()
        {
            World.Fresh();
            World.Load("Menu Load");
            Program.Execute("wait 0.5");
            ScoreManager score = World.Get<ScoreManager>("SpawnManager");
            SpawnCounter counter = World.Get<SpawnCounter>("SpawnManager");
            UpdateStats stats = World.Get<UpdateStats>("GameManager");
            Collider2D bullet = Shot(typeof(MachineGunController)), blast = Shot(typeof(AudioSource), typeof(ExplosiveDamage));
            // Twenty bullets kill each enemy; after the death step, up to 100 frames of bullets
            // and blasts on the body, until it is removed, must change no points, kills or count.
            foreach (string path in new[] { "Punk/Gunner", "MiniBosses/SmudgieGoonMiniboss" })
            {
                GameObject enemy = Spawn(path, 5, 2);
                counter.enemyCount++;
                Engine.Step();
                Collider2D body = enemy.GetComponent<Collider2D>();
                for (int i = 0; i < 20; i++)
                    Physics2D.Trigger(bullet, body, "OnTriggerEnter2D");
                Engine.Step();
                int points = score.CurrentScore, kills = stats.sessionKills, count = counter.enemyCount;
                for (int frame = 0; frame < 100 && enemy != null; frame++)
                {
                    Physics2D.Trigger(bullet, body, "OnTriggerEnter2D");
                    Physics2D.Trigger(blast, body, "OnTriggerEnter2D");
                    Engine.Step();
                }
                Assert.Equal(points, score.CurrentScore);
                Assert.Equal(kills, stats.sessionKills);
                Assert.Equal(count, counter.enemyCount);
            }
            Assert.Empty(Engine.Errors);
        }

        /// <summary>
        /// Instantiates a prefab loaded by its path under Resources at (x, y, 0), unrotated.
        /// </summary>
        static GameObject Spawn(string path, float x, float y)
        {
            return Object.Instantiate(Resources.Load(path) as GameObject, new Vector3(x, y, 0), Quaternion.identity);
        }

        /// <summary>A player shot: a trigger body with the weapon's scripts.</summary>
        static Collider2D Shot(params Type[] scripts)
        {
            // The collider is a trigger, and the given scripts are added in order after the body
            // and collider.
            GameObject go = new GameObject("PlayerShot");
            go.AddComponent<Rigidbody2D>();
            go.AddComponent<Collider2D>().isTrigger = true;
            foreach (Type t in scripts)
                go.AddComponent(t);
            return go.GetComponent<Collider2D>();
        }

        /// <summary>
        /// Returns the first script's public instance field named health, so the various health
        /// scripts read alike; the boxed value must be a float for the cast, and an enemy with no
        /// such field throws.
        /// </summary>
        static float Health(GameObject enemy)
        {
            foreach (MonoBehaviour m in enemy.GetComponents<MonoBehaviour>())
            {
                var field = m.GetType().GetField("health");
                if (field != null)
                    return (float)field.GetValue(m);
            }
            throw new InvalidOperationException(enemy.name + " has no health");
        }

        /// <summary>The one weapon in hand: its HUD icon, animator bool, flag and held renderer agree and no other is on.</summary>
        static string Equipped(GameObject doodle)
        {
            PlayerHealth ph = doodle.GetComponent<PlayerHealth>();
            Player p = doodle.GetComponent<Player>();
            Animator anim = doodle.GetComponent<Animator>();
            // The five arrays share one slot order; the sword's flag lives on Pickup rather than
            // Player.
            string[] names = { "launcher", "sword", "shotgun", "staff", "watergun", "boomerang", "granade", "machinegun" };
            Image[] icons = { ph.launcher, ph.sword, ph.shotgun, ph.staff, ph.watergun, ph.boomerang, ph.granade, ph.machinegun };
            string[] bools = { "Bazooka", "Equipped", "ShotGun", "Staff", "WaterGun", "Boomerang", "Granade", "MachineGun" };
            bool[] flags = { p.Bazooka, doodle.GetComponent<Pickup>().Sword, p.Shotgun, p.Staff, p.Watergun, p.Boomerang, p.Granade, p.Machinegun };
            GameObject[] held = { ph.theLauncher, ph.theSword, ph.theShotgun, ph.theStaff, ph.theWatergun, ph.theBoomerang, ph.theGranade, ph.theMachinegun };
            // Exactly one HUD icon must be enabled; its index must then be the only one whose
            // animator bool, flag and held renderer, where a held object exists, are on.
            int on = Assert.Single(Enumerable.Range(0, names.Length), i => icons[i].enabled);
            for (int i = 0; i < names.Length; i++)
            {
                Assert.Equal(i == on, anim.GetBool(bools[i]));
                Assert.Equal(i == on, flags[i]);
                if (held[i] != null)
                    Assert.Equal(i == on, held[i].GetComponent<Renderer>().enabled);
            }
            return names[on];
        }
    }
}
