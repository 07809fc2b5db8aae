// The host's scenes: each builder makes the objects that the scripts in that scene look up, with
// their Inspector fields set as the scene would set them. Art is blank.
using System;
using UnityEngine;
using UnityEngine.UI;

namespace Host
{
    public static partial class Scenes
    {
        public static void Register()
        {
            Engine.RegisterScene("Opening Scene", OpeningScene);
            Engine.RegisterScene("Menu Load", () => Area(typeof(LevelGenerator)));
            Engine.RegisterScene("LevelGen2", () => Area(typeof(LevelGenerator2)));
            Engine.RegisterScene("LevelGen3", () => Area(typeof(LevelGenerator3)));
            Engine.RegisterScene("LevelGen4", () => Area(typeof(LevelGenerator4)));
            Engine.RegisterScene("LevelGen5", () => Area(typeof(LevelGenorator5)));
            RegisterGame();
        }

        /// <summary>The title: the menu's buttons and volume sliders, the song, and a backdrop.</summary>
        static void OpeningScene()
        {
            Build.Make("Starter");
            Build.Make("LevelGenerator", typeof(LevelGenerator));
            GameObject song = Build.Make("OpeningSceneSong", typeof(AudioSource), typeof(Music));
            song.GetComponent<AudioSource>().clip = Build.Clip("OpeningSceneSong");
            song.GetComponent<AudioSource>().loop = true;

            GameObject canvas = Build.Make("Canvas");
            Build.Label("Title", canvas.transform, "Doodle Platformer");
            Build.Label("NewGame", canvas.transform, "New Game").gameObject.AddComponent<NewGameButton>();
            Build.Label("Continue", canvas.transform, "Continue");

            GameObject master = Build.Make("MasterVolume", canvas.transform, typeof(Slider));
            master.AddComponent<MainAudio>().slider = master.GetComponent<Slider>();
            GameObject sound = Build.Make("SoundSettings", canvas.transform);
            MusicAndEffects effects = sound.AddComponent<MusicAndEffects>();
            effects.slider1 = Build.Make("MusicVolume", sound.transform, typeof(Slider)).GetComponent<Slider>();
            effects.slider2 = Build.Make("EffectsVolume", sound.transform, typeof(Slider)).GetComponent<Slider>();

            // The run's save and stats, kept across loads; a return to the title finds it gone
            // (GameToMainMenu) or keeps the one it has.
            if (GameObject.Find("GameManager") == null)
                UnityEngine.Object.DontDestroyOnLoad(Build.Make("GameManager", typeof(Continue), typeof(UpdateStats)));
        }

        /// <summary>A play area: its generator builds the blocks around "Starter"; BossSpawns starts the
        /// level on "BossSpawn", where SpawnManager brings the area's boss. The run's objects come first,
        /// so ScoreManager starts before BossSpawns restores a saved score.</summary>
        static void Area(Type generator)
        {
            RunObjects();
            Build.Make("BossSpawn", typeof(BossSpawns)).At(10, 2);
            Build.Make("Starter");
            Build.Make("LevelGenerator", generator);
        }
    }
}
