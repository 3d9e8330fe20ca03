/*
 * Saves a game mode to PlayerPrefs and loads a scene asynchronously. Activation is held for 1.2 s
 * so a LoadingScreen, if one is found, can fade in first.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections;

public class LoadScene : MonoBehaviour
{
    public void SetMode(int mode)
    {
        PlayerPrefs.SetInt("GameMode", mode);
    }

    public void Load(string sceneName)
    {
        StartCoroutine(_Load(sceneName));
    }

    IEnumerator _Load(string sceneName)
    {
        var operation = SceneManager.LoadSceneAsync(sceneName);
        // The load may finish in the background, but the scene switch waits until this flag is set
        // back to true.
        operation.allowSceneActivation = false;
        FindObjectOfType<LoadingScreen>()?.Show();

        yield return new WaitForSeconds(1.2f);
        operation.allowSceneActivation = true;
    }
}
