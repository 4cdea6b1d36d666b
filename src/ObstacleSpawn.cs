using UnityEngine;

/// <summary>
/// Moves this spawner 40 units forward each spawn and fills every spawn point but one with an
/// obstacle, so one gap always stays open. Spawning stops 100 units before the ground's z scale.
/// </summary>
public class ObstacleSpawn : MonoBehaviour
{

    // Declaring variable 'timeToSpawn' of type float which will be required to store the earliest time of the next spawn
    float timeToSpawn;

    // Declaring variable 'timeBetweenSpawns of type float which will be used to set the amount of time between any spawns
    float timeBetweenSpawns = 1f;

    // Declaring variable 'pointsToSpawn' of an array of type transform. This will allow a single or multiple spawn points to be added to indicate the location of where the obstacle will spawn
    public Transform[] pointsToSpawn;

    // Declaring variable 'obstacle' of type GameObject to pass any gameObject to the script. This should be prefabricated before passing the reference.
    public GameObject obstacle;

    // Declaring variable 'groundPlane' of type GameObject. This will be used to compare the position of the groundPlane gameObject and check for position sinario relevant for this class
    public GameObject groundPlane;


    /// <summary>
    /// The spawn points, obstacle prefab and ground plane are assigned in the editor, and
    /// timeToSpawn starts at 0, so the first spawn can happen on the first frame.
    /// </summary>
    void Start()
    {
        // No code in start function as the points and the gameobjects will all be defined in Unity Editor.
    }


    // Every frame the update function will run the code below.
    void Update()
    {

        // Capturing the position of the current gameobject and storing it in a temporary vector3 coordinates.
        Vector3 spawnPointPos = transform.position;

        /* 
          If statement which takes spawnpoint if there is a space of at least 100 before  reaching the end of the ground plane,
          the conditions stored in the current tarnform game object and storing it in a temporary Vector 3 parameter*/



        if (spawnPointPos.z < groundPlane.transform.localScale.z - 100 && Time.time >= timeToSpawn)
        {
            // Runs the function to make the spawnpoint game object move forwards on the z plane
            MoveSpawnPoints();

            // Runs the function to spawm an obstacle in a random place
            SpawnObstacles();

            // The next earliest possible spawns needs to be recalcualted by taking the current time (which is increasing/passing) and adding the desired time between spawns
            timeToSpawn = Time.time + timeBetweenSpawns;
        }

    }

    // Function definition for the spawn points to move
    void MoveSpawnPoints()
    {
        // Create a temporary variable of type vector3 which stores the details of the points on the prefab
        Vector3 movePointsSpawn = new Vector3(0, 0, 40);

        // Moves the spawn point on the z axis to the details passed in the temorary Vector 3 variable - Refreences the details of the current gameObject
        transform.Translate(movePointsSpawn);

    }

    // Function definition for the spawning the obstacle randomly
    void SpawnObstacles()
    {

        // Creates a temorary variable store a integer, and using the Mathmatics Random function to generate a number size proportionate to the spawpoints array size
        int randomSpawnPoint = Random.Range(0, pointsToSpawn.Length);

        // Iterates through the spawnpoints arrary and storages the position and rotation details without altering.
        for (int i = 0; i < pointsToSpawn.Length; i++)
        {
            // if statement to check if the point is not the same as the randomly generated ount from about function then to run a block of code
            if (randomSpawnPoint != i)
            {
                // Runs the 'Instantiate' unity function which creates a new instance of a object - this should be prefabricated with the required referenced components
                // And this will be stated in the function below. The three arguments passed in the function is a prefab, postion and rotation. The position and rotation will be generated from the spawnpoints details as set by the
                // for loop iteration and if statement.
                Instantiate(obstacle, pointsToSpawn[i].position, pointsToSpawn[i].rotation);
            }
        }
    }

}
