/*
 * Drives the title's volume sliders through host commands and checks that they set the listener
 * and opening song, come back from saved prefs after a restart, and stay in range.
 */
using Host;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
    public class TitleTests
    {
        [Fact]
        public void VolumesAreAppliedAndKeptAcrossARestart()
        {
            // A first start, with no volume saved, is heard at full volume.
            World.Fresh();
            Engine.Step();
            Assert.Equal(1f, AudioListener.volume);
            foreach (string slider in new[] { "MasterVolume", "MusicVolume", "EffectsVolume" })
                Assert.Equal(1f, World.Get<Slider>(slider).value);
            Assert.Equal(1f, World.Get<AudioSource>("OpeningSceneSong").volume);

            Program.Execute("click MasterVolume VolumeControl 0.5");
            Program.Execute("click SoundSettings VolumeControl 0.3");
            Program.Execute("click SoundSettings VolumeControl2 0.7");
            Assert.Equal(0.5f, AudioListener.volume);
            Engine.Quit();

            // Restart keeps the prefs file that Fresh cleared, so the values saved before Quit are
            // read back.
            World.Restart();
            // Resetting the listener first makes the next assertion show that loading the scene
            // reapplies the saved 0.5.
            AudioListener.volume = 1f;
            World.Load("Opening Scene");
            Assert.Equal(0.5f, AudioListener.volume);
            Assert.Equal(0.5f, World.Get<Slider>("MasterVolume").value);
            Assert.Equal(0.3f, World.Get<Slider>("MusicVolume").value);
            Assert.Equal(0.7f, World.Get<Slider>("EffectsVolume").value);
            // The song follows the music slider's 0.3, not the master value.
            Assert.Equal(0.3f, World.Get<AudioSource>("OpeningSceneSong").volume);

            // A slider keeps to its range.
            Program.Execute("click MasterVolume VolumeControl 1.5");
            // The 1.5 is stored as 1 under "CurVol", so it is clamped before being saved.
            Assert.Equal(1f, PlayerPrefs.GetFloat("CurVol"));
            Assert.Equal(1f, World.Get<Slider>("MasterVolume").value);
        }
    }
}
