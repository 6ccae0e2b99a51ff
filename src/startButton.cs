/*
 * Loads the configured scene and plays a sound when startGame is invoked.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class startButton : MonoBehaviour
{
    public int gameStartScene;
    public AudioSource failNoise;

    public void startGame() 
    {
        SceneManager.LoadScene(gameStartScene);
        failNoise.Play();
    }
}
