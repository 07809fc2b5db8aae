// The host's prefabs for the run: enemies, shots, effects, health bars, weapons, boss props and sounds.
using System;
using UnityEngine;

namespace Host
{
    public static partial class Prefabs
    {
        static readonly Type[] Body = { typeof(SpriteRenderer), typeof(Rigidbody2D), typeof(Collider2D) };
        static readonly Type[] Particles = { typeof(ParticleSystem), typeof(Renderer) };

        /// <summary>An object named after the path's last part, tagged, with the components named; more adds the rest.</summary>
        static void Prefab(string path, string tag, Type[] components, Action<GameObject> more = null)
        {
            Asset(path, () =>
            {
                GameObject go = Build.Make(Last(path), components).Tagged(tag);
                if (more != null) more(go);
                return go;
            });
        }

        static Type[] With(this Type[] a, params Type[] b)
        {
            Type[] all = new Type[a.Length + b.Length];
            a.CopyTo(all, 0);
            b.CopyTo(all, a.Length);
            return all;
        }

        static GameObject Trigger(this GameObject go) { go.GetComponent<Collider2D>().isTrigger = true; return go; }

        static void RegisterGame()
        {
            // Enemies: the tag is the one ExplosiveDamage and MachineGunController map to the health script.
            foreach (string n in new[] { "SmudgieGoonLeft", "SmudgieGoonRight", "SmudgieRunnerLeft", "SmudgieRunnerRight", "Eye" })
                Prefab("Goon/" + n, "Enemy", Body.With(typeof(EnemyHealth)));
            Prefab("Ninja/NinjaSmudgie", "Ninja", Body.With(typeof(NinjaHealth)));
            Prefab("Jetpack/JetpackSmudgie", "Jetpack", Body.With(typeof(JetpackHealth)));
            // GunnerHealth.Stop (an animation event) stops the Shootercopy on "SniperBulletSpawn".
            Prefab("Punk/Gunner", "Gunner", Body.With(typeof(Animator), typeof(AudioSource), typeof(GunnerHealth)),
                go => Build.Make("SniperBulletSpawn", go.transform, typeof(Shootercopy)));
            // SniperTurret aims itself and the gun under it; it takes SniperHealth from its parent.
            Prefab("Punk/Sniper", "Sniper", Body.With(typeof(AudioSource), typeof(SniperHealth)), go =>
            {
                GameObject turret = Build.Make("SniperTurret", go.transform, typeof(SpriteRenderer), typeof(SniperTurret));
                Build.Make("SniperBulletSpawn", turret.transform, typeof(Shootercopy));
            });
            Prefab("MiniBosses/SmudgieGoonMiniboss", "GoonMiniBoss", Body.With(typeof(Animator), typeof(AudioSource), typeof(SmudgieGoonMinibossHealth)));
            // MinibossShooter turns its gun to the player; Shoot is the gun's animation event.
            Prefab("MiniBosses/GunnerMiniboss", "GunnerMiniBoss", Body.With(typeof(GunnerMinibossHealth)),
                go => Build.Make("Gun", go.transform, typeof(SpriteRenderer), typeof(MinibossShooter)));
            // Throw (an animation event) throws from the arm (Inspector field).
            Prefab("MiniBosses/NinjaMiniboss", "NinjaMiniBoss",
                Body.With(typeof(Animator), typeof(AudioSource), typeof(NinjaMinibossHealth), typeof(NinjaMinibossAI), typeof(MinibossShurikenThrow)),
                go => go.GetComponent<MinibossShurikenThrow>().arm = Build.Make("Arm", go.transform, typeof(SpriteRenderer)));
            // The arm's animator sends Shoot/ShootStop; the gun under it fires.
            Prefab("MiniBosses/JetpackMiniboss", "JetpackMiniBoss", Body.With(typeof(JetpackMinibossHealth)), go =>
            {
                GameObject arm = Build.Make("Arm", go.transform, typeof(SpriteRenderer), typeof(Animator), typeof(JetpackMinibossArm));
                Build.Make("Gun", arm.transform, typeof(SpriteRenderer), typeof(JetpackMinibossGun));
            });

            // Shots: solid, as PlayerHealth takes them in OnCollisionEnter2D by these tags.
            Prefab("Punk/Shot", "EnemyBullet", Body);
            Prefab("Punk/BigShot", "EnemyRocket", Body);
            Prefab("Ship/ShipShot", "EnemyRocket", Body);
            Prefab("Ninja/NinjaMinibossStar", "NinjaStar", Body);
            // The king's fireballs: SmudgieKingTeleport takes each one's controller and calls FireShoot.
            // They hurt as the ship's shot does.
            Type[] fireballs =
            {
                typeof(FireballController), typeof(FireballControllerFinal), typeof(FireballController2), typeof(FireballController3),
                typeof(FireballController4), typeof(FireballController5), typeof(FireballController6), typeof(FireballController7),
                typeof(FireballController8), typeof(FireballController9), typeof(FireballController10), typeof(FireballController11),
                typeof(FireballController12), typeof(FireballController13)
            };
            for (int i = 0; i < fireballs.Length; i++)
                Prefab("SmudgieKing/KingFireball" + (i == 0 ? "" : i.ToString()), "EnemyRocket", Body.With(fireballs[i]));

            // Effects.
            Prefab("BossSoldier/BossSoldierExplosion", "Untagged", new[] { typeof(SpriteRenderer), typeof(ExplosionDelete) });
            Prefab("SmudgieKing/KingExplosion", "Untagged", new[] { typeof(SpriteRenderer), typeof(ExplosionDelete) });
            foreach (string p in new[] { "LevelPrefabs/smoke", "Poof" })
                Prefab(p, "Untagged", Particles.With(typeof(SetParticleSortingLayer)), go => go.GetComponent<SetParticleSortingLayer>().sortingLayerName = "Foreground");
            // Hurt effects are parented to the enemy, so they draw on its layer (Sorting: "NPC").
            foreach (string n in new[] { "Flash", "FireBurn", "Stunned" })
                Prefab("HurtAnim/" + n, "Untagged", Particles.With(typeof(Sorting)));
            for (int i = 2; i <= 10; i++)
                Prefab("Multipliers/X " + i, "Untagged", new[] { typeof(SpriteRenderer) });
            foreach (string p in new[] { "SmudgieKing/Teleport", "SmudgieKing/KingRay", "SmudgieKing/Sparks" })
                Prefab(p, "Untagged", new[] { typeof(SpriteRenderer) });
            // Dropped loot: a dead enemy's colliders ignore what is tagged "Remove".
            foreach (string n in new[] { "HealthPack", "AmmoPack" })
                Prefab("Loot Stuff/" + n, "Remove", new[] { typeof(SpriteRenderer), typeof(Collider2D) });

            // Health bars: the boss takes the bar's sprite from the clone's children, rex and rider Find theirs by name.
            Prefab("HealthBars/BossSoldierBar", "Untagged", new Type[0], go => Build.Make("Bar", go.transform, typeof(SpriteRenderer)));
            Prefab("HealthBars/RexBar", "Untagged", new Type[0], go => Build.Make("RexHealthBar", go.transform, typeof(SpriteRenderer)));
            Prefab("HealthBars/RdrBar", "Untagged", new Type[0], go => Build.Make("RdrHealthBar", go.transform, typeof(SpriteRenderer)));

            // Boss teleports, each carrying its fight: the punk boss is fought where his lands; the
            // ship's, dino's and king's carry their fight loader, which takes the run to the arena.
            Prefab("BossSoldier/BossSoldierTeleport", "Untagged", new Type[0], PunkFight);
            Prefab("Ship/SpaceshipTeleport", "Untagged", new Type[0], go => Scenes.Loading(typeof(AlienFightLoader), go.transform));
            Prefab("Dino/DinoTeleport", "Untagged", new Type[0], go => Scenes.Loading(typeof(DinoFightLoader), go.transform));
            Prefab("SmudgieKing/KingFightStart", "Untagged", new Type[0], go => Scenes.Loading(typeof(KingFightLoader), go.transform));
            // The machine boss has no arena: it is fought in the level its teleport brings it to (MachineBoss.cs).
            Prefab("MachineBoss/MachineBossTeleport", "Untagged", new Type[0],
                go => Build.Make("Boss_Machine", go.transform, typeof(SpriteRenderer), typeof(Collider2D), typeof(MachineBoss)).Tagged("Boss2"));
            Prefab("BossSoldier/PunkBack", "Untagged", new[] { typeof(SpriteRenderer), typeof(Collider2D), typeof(PunkBack) }, go => go.Trigger());
            Prefab("Dino/DinoBack", "Untagged", new[] { typeof(SpriteRenderer), typeof(Collider2D), typeof(DinoBack) }, go => go.Trigger());
            Prefab("Ship/SpaceshipBack", "Untagged", new[] { typeof(SpriteRenderer), typeof(Collider2D), typeof(SpaceshipBack) }, go => go.Trigger());
            Prefab("MachineBoss/MachineBack", "Untagged", new[] { typeof(SpriteRenderer), typeof(Collider2D), typeof(MachineBack) }, go => go.Trigger());
            // The king's end: BossKilled shows "Blessing" (found at its Start) and later moves the player to it.
            Prefab("SmudgieKing/BossKilled", "Untagged", new[] { typeof(BossKilled) }, go => Build.Make("Blessing", go.transform, Particles));

            // Weapons: Continue turns off the collider of a held one, Swipe turns its renderer on.
            foreach (string p in new[] { "Rocket/Pencil Launcher", "Shotgun/Shotgun", "Staff/Staff", "Boomerang/Boomerang", "Granade/Granade", "Machinegun/MachineGun" })
                Prefab("Weapons/" + p, "Untagged", new[] { typeof(SpriteRenderer), typeof(Collider2D) }, go => go.Trigger());

            foreach (string p in new[]
            {
                "Dino/Sounds/DinoHurt1", "Dino/Sounds/DinoHurt2", "Dino/Sounds/DinoHurt3", "Dino/Sounds/DinoHurt4",
                "DoodleSounds/DoodleHurt1", "DoodleSounds/DoodleHurt2", "DoodleSounds/DoodleHurt3", "DoodleSounds/DoodleHurt4",
                "DoodleSounds/MsDoodleHurt1", "DoodleSounds/MsDoodleHurt2", "DoodleSounds/MsDoodleHurt3", "DoodleSounds/Spawn",
                "Goon/Sounds/GoonHurt1", "Goon/Sounds/GoonHurt2", "Goon/Sounds/GoonHurt3", "Goon/Sounds/GoonHurt4",
                "Loot Stuff/LevelUpPlaceholder", "Ninja/Sounds/NinjaStarThrow", "SharedSounds/DeathExplosion",
                "Ship/Sounds/ShipCharge", "Ship/Sounds/ShipFire",
                "SmudgieKing/Sounds/Big Spell", "SmudgieKing/Sounds/Click", "SmudgieKing/Sounds/Dying", "SmudgieKing/Sounds/Port",
                "SmudgieKing/Sounds/Spell", "SmudgieKing/Sounds/Growl1", "SmudgieKing/Sounds/Growl2", "SmudgieKing/Sounds/Growl3",
                "Weapons/Sounds/DoodleRocketExplode", "Weapons/Sounds/DoodleSword1", "Weapons/Sounds/DoodleSword2"
            })
                Sound(p);
        }

        /// <summary>The punk boss's fight: the boss, the two arm followers, the fight settings and the blessing,
        /// laid out for the BossSpawn at (10, 2) around the spot where BossFightSettings puts the player (5, -2).</summary>
        static void PunkFight(GameObject teleport)
        {
            Transform t = teleport.transform;
            Build.Make("ExitDoorSpawn", t).At(-2, -4);
            GameObject boss = Build.Make("BossSoldier", t, typeof(SpriteRenderer), typeof(Collider2D), typeof(Rigidbody2D), typeof(Animator),
                typeof(AudioSource), typeof(Boss)).Tagged("Boss1").At(-14, -4);
            boss.GetComponent<Boss>().ouchClip = Build.Clip("BossSoldier/Sounds/BossHurt");
            // Boss flashes the first seven renderers.
            foreach (string part in new[] { "P_Head", "P_Body", "P_Bicep", "P_Forearm", "P_Lleg", "P_Rleg" })
                Build.Make(part, boss.transform, typeof(SpriteRenderer));
            Build.Make("BicepFollow", t, typeof(Collider2D), typeof(PunkArmFollowDamage)).Tagged("PunkArm");
            Build.Make("ForearmFollow", t, typeof(Collider2D), typeof(PunkForearmFollowDamage)).Tagged("PunkArm");
            Build.Make("BossFightSettings", t, typeof(BossFightSettings));
            Build.Make("Blessing", Build.Make("BossKilled", t, typeof(BossKilled)).transform, typeof(ParticleSystem));
        }
    }
}
