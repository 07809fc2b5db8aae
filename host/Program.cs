// The start: registers the scenes and prefabs, loads "Opening Scene" and reads one command a line,
// printing the screen after each (the active scene, every active Text and slider).
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace Host
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            Start();
            Console.WriteLine(Screen());
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                if (line.Trim() == "quit") break;
                if (line.Trim().Length == 0) continue;
                Console.WriteLine("> " + line.Trim());
                Console.WriteLine(Execute(line));
            }
            Engine.Quit();
        }

        /// <summary>Registers everything and plays the title, as the program starts.</summary>
        public static void Start()
        {
            Engine.Reset();
            Scenes.Register();
            Prefabs.Register();
            SceneManager.LoadScene("Opening Scene");
            Engine.Step();
        }

        /// <summary>Runs one typed command and returns the screen after it.</summary>
        public static string Execute(string line)
        {
            string[] words = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
            string command = words.Length > 0 ? words[0] : "";
            switch (command)
            {
                case "click":
                    if (words.Length < 3) return "usage: click OBJECT METHOD [NUMBER]";
                    float number = 0;
                    bool hasNumber = words.Length > 3 && float.TryParse(words[words.Length - 1], NumberStyles.Float, CultureInfo.InvariantCulture, out number);
                    string method = hasNumber ? words[words.Length - 2] : words[words.Length - 1];
                    string target = string.Join(" ", words.Skip(1).Take(words.Length - (hasNumber ? 3 : 2)));
                    GameObject go = GameObject.Find(target);
                    if (go == null) return "no active object named " + target + "\n" + Screen();
                    if (hasNumber)
                    {
                        // A number is a slider's move, and a slider keeps its value in its range, 0..1.
                        number = Mathf.Clamp01(number);
                        Slider slider = go.GetComponent<Slider>();
                        if (slider != null) slider.value = number;
                        go.SendMessage(method, number);
                    }
                    else go.SendMessage(method);
                    Frame();
                    break;
                case "press":
                    if (words.Length < 2) return "usage: press BUTTON";
                    CFInput.Press(words[1]);
                    Frame();
                    break;
                case "wait":
                    float seconds;
                    if (words.Length < 2 || !float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out seconds)) return "usage: wait SECONDS";
                    Engine.Run(seconds);
                    break;
                case "load":
                    if (words.Length < 2) return "usage: load SCENE";
                    SceneManager.LoadScene(string.Join(" ", words.Skip(1)));
                    // One frame builds the scene at its end, the next starts its scripts.
                    Engine.Step();
                    Engine.Step();
                    break;
                default:
                    return "commands: click OBJECT METHOD [NUMBER], press BUTTON, wait SECONDS, load SCENE, quit";
            }
            return Screen();
        }

        /// <summary>
        /// One frame; if it brought in a scene, one more, whose Start calls come before any input, as
        /// the engine's first frame of a scene does.
        /// </summary>
        static void Frame()
        {
            string scene = SceneManager.GetActiveScene().name;
            Engine.Step();
            if (SceneManager.GetActiveScene().name != scene) Engine.Step();
        }

        /// <summary>The active scene's name, every active, enabled Text as "name: text" and each slider's value.</summary>
        public static string Screen()
        {
            StringBuilder sb = new StringBuilder("[" + SceneManager.GetActiveScene().name + "]");
            foreach (Text t in UnityEngine.Object.FindObjectsOfType<Text>())
                if (t.enabled && t.gameObject.activeInHierarchy) sb.Append("\n  " + t.name + ": " + t.text);
            foreach (Slider s in UnityEngine.Object.FindObjectsOfType<Slider>())
                if (s.enabled) sb.Append("\n  " + s.name + ": [" + s.value.ToString("0.00", CultureInfo.InvariantCulture) + "]");
            return sb.ToString();
        }
    }
}
