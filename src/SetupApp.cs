/*
 * Restores the saved resolution, fullscreen mode and volume from PlayerPrefs on Awake. After 7.5 s
 * it loads MainMenu through a LoadScene on the same object.
 */
using System.Collections;
using UnityEngine;
public class SetupApp : MonoBehaviour
{
    private void Awake()
    {
        // The resolution is applied only when all three keys exist, so a partial save is ignored.
        if (PlayerPrefs.HasKey("ResolutionWidth") && PlayerPrefs.HasKey("ResolutionHeight") && PlayerPrefs.HasKey("Fullscreen"))
        {
            Screen.SetResolution(PlayerPrefs.GetInt("ResolutionWidth"), PlayerPrefs.GetInt("ResolutionHeight"), PlayerPrefs.GetInt("Fullscreen") == 0 ? false : true);
        }
        if (PlayerPrefs.HasKey("Volume"))
        {
            AudioListener.volume = PlayerPrefs.GetFloat("Volume");
        }
    }
    IEnumerator Start()
    {
        yield return new WaitForSeconds(7.5f);
        GetComponent<LoadScene>().Load("MainMenu");
    }
}
