using UnityEngine;

/// <summary>
/// Ends the run on contact with an object tagged "Obstacle". It stops steering, freezes the
/// player's physics, halts spawning and shows the game-over panel, in that order.
/// </summary>
public class CollisionsDetect : MonoBehaviour
{
    // Declaring variable 'playerScripts' of type PlayerMovement, this will be used to turn of the players movement.
    public PlayerMovement playerScript;

    // Declaring variable 'spawnscript' of type ObstacleSpawn, this will be used to turn off the obstacle spawn game object script.
    public ObstacleSpawn spawnScript;

    // Declaring variable for the parent spawner to be accessable
    public GameObject parentSpawner;

    // Declaring variable for the GameController to be accessable to call function
    public GameController gameControl;

    // Declaring variable 'rb' of type Rigbody which will be used to store the players rigidbody component.
    Rigidbody rb;

    // Private function which gets the player rigidbody component and the spawnscript component for the spawn game object. 
    void Start()
    {
        // Both lookups run once at start. The spawnScript set in the inspector is always
        // overwritten by the component found on parentSpawner, so parentSpawner must hold an
        // ObstacleSpawn.
        rb = GetComponent<Rigidbody>();
        spawnScript = parentSpawner.GetComponent<ObstacleSpawn>();
    }

    // OnCollisionEnter triggered when the collider/rigidbody begins touching another rigidBody/collider.
    private void OnCollisionEnter(Collision collisionDetails)
    {
        // if-statement which compares 

        // The obstacle tag with the collisional detail object tag( this is the object the player hit), and if this passes then do the code in the curly brackets, 
        if(collisionDetails.collider.tag == "Obstacle")
        {

            // The players script is turned off, stopping the player from moving
            playerScript.enabled = false;

            // The rigidbody on the player is set to 'kinematic' which allows the player to continue being controlled by the unity engine while stopped from effecting other objects upon collision.
            rb.isKinematic = true;

            // The obstacle spawn script is turned off to prevent the obstacles from continuing to spawn
            spawnScript.enabled = false;

            // Calls the GameOver function to allow the game to respond appropriately to the game over state
            gameControl.GameOver();

        }

    }
}
