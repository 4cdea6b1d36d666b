using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Shows the end-of-run panels and advances to the next scene after loadDelay seconds.
/// </summary>
public class GameController : MonoBehaviour
{
    // Declaring variable PANEL for LevelCompleteGUI
    public GameObject levelCompleteGUI;

    // Declaring variable PANEL for GameOverUI
    public GameObject gameOverUI;

    // Declaring variable for the delay to advance to the next level
    public float loadDelay = 2f;

    // Function definition to turn on the LevelCompleteGUI
    public void LevelComplete()
    {
        // Makes the Level Complete Panel appear on screen
        levelCompleteGUI.SetActive(true);
        // Run the 'LoadLevel' function after a short delay
        Invoke("LoadLevel", loadDelay);

    }

    // Load the next level of the game
    void LoadLevel()
    {
        // Load the Scene with the index of the current scene + 1, allows for levels to load consecutively when new levels are added
        // For this to work the build settings must be updated to include the new scenes with the correct order
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
    }

    // Function Definition to enable the GameOver game object
    public void GameOver()
    {
        // Appear GameOver UI panel on the screen
        gameOverUI.SetActive(true);
    }


}
