/*
 * Keeps the music and effects sliders in step with PlayerPrefs. Awake loads both values, each
 * setter writes its key at once, and quit saves both to disk.
 */
using UnityEngine;
using UnityEngine.UI;

public class MusicAndEffects : MonoBehaviour
{
    public Slider slider1;
    public Slider slider2;
    private float vol1;
    private float vol2;

    /// <summary>
    /// Loads the saved music and effects volumes into their sliders. Keys never saved read as full volume.
    /// </summary>
    void Awake()
    {
        vol1 = PlayerPrefs.GetFloat("CurMusVol", 1f);
        vol2 = PlayerPrefs.GetFloat("CurEffVol", 1f);


  

            slider1.value = vol1;
            slider2.value = vol2;
        
    }
    public void VolumeControl(float volumeControl)
    { 
        vol1 = volumeControl;
        slider1.value = vol1;
        // The music volume shown in Music.Update reads this key every frame, so the change is
        // heard at once.
        PlayerPrefs.SetFloat("CurMusVol", vol1);
        
    }

    public void VolumeControl2(float volumeControl)
    {
        
        vol2 = volumeControl;
        slider2.value = vol2;
        // Stored under CurEffVol, separate from the music key.
        PlayerPrefs.SetFloat("CurEffVol", vol2);
    }

    void OnApplicationQuit()
    {
        PlayerPrefs.SetFloat("CurMusVol", vol1);
        PlayerPrefs.SetFloat("CurEffVol", vol2);
        PlayerPrefs.Save();
    }

}
