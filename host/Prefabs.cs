// The host's prefabs: what each Resources path holds, made in code with blank art and blank sounds.
using System;
using UnityEngine;

namespace Host
{
    public static partial class Prefabs
    {
        /// <summary>
        /// Asset builders are registered here, not run: each path is paired with a lambda that
        /// makes the object when invoked.
        /// </summary>
        public static void Register()
        {
            RegisterLevelBlocks();
            RegisterGame();
        }

        static void Asset(string path, Func<GameObject> build) { Engine.RegisterAsset(path, build); }
        /// <summary>
        /// The clip takes its name from the path's last part, e.g. "Ship/Sounds/ShipFire" gives a
        /// clip named "ShipFire".
        /// </summary>
        static void Sound(string path) { Engine.RegisterAsset(path, () => Build.Clip(path)); }
        /// <summary>
        /// With no '/', LastIndexOf gives -1, so the substring starts at 0 and the whole path comes
        /// back; "LevelPrefabs/Small/ApocSmall" gives "ApocSmall".
        /// </summary>
        static string Last(string path) { return path.Substring(path.LastIndexOf('/') + 1); }

        /// <summary>A level block: its left anchor is child 0, its right anchor child 1, width apart.</summary>
        static void Block(string path, float width, params Type[] scripts)
        {
            Asset(path, () =>
            {
                GameObject block = Build.Make(Last(path), typeof(SpriteRenderer));
                // The left anchor is made before the right one so it stays child 0; width 20 puts
                // the anchors at -10 and 10, 20 apart.
                Build.Make("LeftAnchor", block.transform).At(-width / 2, 0);
                Build.Make("RightAnchor", block.transform).At(width / 2, 0);
                // Only blocks given scripts get an Animation and a trigger collider; plain blocks
                // have just the renderer and anchors.
                if (scripts.Length > 0)
                {
                    block.AddComponent<Animation>();
                    block.AddComponent<Collider2D>().isTrigger = true;
                    foreach (Type t in scripts) block.AddComponent(t);
                }
                return block;
            });
        }

        static void RegisterLevelBlocks()
        {
            // Block widths by size: Small 20, Medium 40, Miniboss 30, Massive 80, Starter 30,
            // walls 10.
            foreach (string n in new[] { "ApocSmall", "BoardwalkSmall", "DesertSmall", "FieldsSmall", "SkylineSmall" })
                Block("LevelPrefabs/Small/" + n, 20);
            foreach (string n in new[] { "ApocMedium", "CastleMedium", "FieldsMedium", "SkylineMedium" })
                Block("LevelPrefabs/Medium/" + n, 40);
            Block("LevelPrefabs/Medium/StreetsMedium1", 40, typeof(StreetsBlock));
            Block("LevelPrefabs/Medium/StreetsMedium2", 40, typeof(StreetsNight2Block));
            foreach (string n in new[] { "ApocMiniboss", "CastleMiniboss1", "CastleMiniboss2", "FieldsMiniboss", "SkylineMiniboss" })
                Block("LevelPrefabs/Miniboss/" + n, 30);
            Block("LevelPrefabs/Miniboss/StreetsMiniboss", 30, typeof(StreetsMinibossBlock));
            foreach (string n in new[] { "ApocMassive", "CastleMassive1", "FieldsMassive1", "FieldsMassive2", "SkylineMassive", "StreetsMassive" })
                Block("LevelPrefabs/Massive/" + n, 80);
            foreach (string n in new[] { "ApocStarter", "CastleStarter", "FieldStarter" })
                Block("LevelPrefabs/Starter/" + n, 30);
            Block("LevelPrefabs/Starter/StreetzStarterNight", 30, typeof(StreetsStarter));
            Block("LevelPrefabs/Starter/BigAsWallLeft", 10);
            Block("LevelPrefabs/Starter/BigAsWallRight", 10);
        }
    }
}
