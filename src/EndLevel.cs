using UnityEngine;

/// <summary>
/// Treats any collision on this object as reaching the goal, with no tag check. Each touch calls
/// LevelComplete again, which schedules another level load.
/// </summary>
public class EndLevel : MonoBehaviour
{
    // Declaring variable for the GameController to be accessable to call function
    public GameController gameControl;

    // Declaring variable for the player movement to be accessable to call function
    public PlayerMovement playerMovement;

    // Runs this function when the ground point hits the end goal pad
    private void OnCollisionEnter()
    {
        // Run the LevelComplete function in the game controller script
        gameControl.LevelComplete();

        // Turn off the player movement script
        playerMovement.enabled = false;
    }
}
