// Starts the program as the host does, on a prefs file of the tests' own.
using System;
using System.IO;
using Host;
using UnityEngine;
using UnityEngine.SceneManagement;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Game.Tests
{
    static class World
    {
        static readonly string prefsFile = Path.Combine(Path.GetTempPath(), "game-tests-" + Environment.ProcessId + ".prefs");

        /// <summary>A first start of the program: no saved prefs, the title loaded.</summary>
        public static void Fresh(int seed = 1)
        {
            Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", prefsFile);
            File.Delete(prefsFile);
            Restart(seed);
        }

        /// <summary>The program starts again and reads the prefs saved before.</summary>
        public static void Restart(int seed = 1)
        {
            Program.Start();
            UnityEngine.Random.InitState(seed);
        }

        /// <summary>Plays a scene directly, as the host's load command does, and runs a frame.</summary>
        public static void Load(string scene)
        {
            SceneManager.LoadScene(scene);
            Engine.Step();
            Engine.Step();
        }

        public static T Get<T>(string name) { return GameObject.Find(name).GetComponent<T>(); }
    }
}
