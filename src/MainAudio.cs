using UnityEngine;
using UnityEngine.UI;

public class MainAudio : MonoBehaviour
{
    public Slider slider;
    private float vol;

    /// <summary>
    /// Applies the saved master volume on load. A CurVol never saved reads as full volume, so the
    /// first run is heard.
    /// </summary>
    void Awake()
    {
        vol = PlayerPrefs.GetFloat("CurVol", 1f);

        AudioListener.volume = vol;
        slider.value = vol;
    }

    public void VolumeControl(float volumeControl)
    {
        AudioListener.volume = volumeControl;
        vol = AudioListener.volume;
        PlayerPrefs.SetFloat("CurVol", AudioListener.volume);
    }

    public void OnBack()
    {
        PlayerPrefs.SetFloat("CurVol", AudioListener.volume);
    }

    void OnApplicationQuit()
    {
        PlayerPrefs.SetFloat("CurVol", AudioListener.volume);
        PlayerPrefs.Save();
    }

}
