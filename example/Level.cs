using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// The level as the Unity editor would hold it: its objects, their components and every inspector
/// field. Every build index gets this same level.
/// </summary>
public static class Level
{
    // The objects of the loaded level that the screen shows
    public static GameObject ground, player, mainCamera, spawner, obstacle, levelCompleteGUI, gameOverUI;
    public static Text scoreText;

    // Puts this level in the host's list of scenes and loads build index 0
    public static void Load()
    {
        Engine.buildScene = Build;
        SceneManager.LoadScene(0);
    }

    public static void Build(int buildIndex)
    {
        // The ground's z scale is the level's length
        ground = Box("Ground", new Vector3(0, 0, 150), new Vector3(15, 1, 300));

        player = Box("Player", new Vector3(0, 1, 0), new Vector3(1, 1, 1));
        player.AddComponent<Rigidbody>();
        PlayerMovement movement = player.AddComponent<PlayerMovement>();
        movement.speed = 12;
        movement.forward = new Vector3(0, 0, 0.5f);

        mainCamera = new GameObject("Main Camera");
        CAMPlayerFollow follow = mainCamera.AddComponent<CAMPlayerFollow>();
        follow.playerTransform = player.transform;
        follow.offset = new Vector3(0, 2, -5);

        // A prefab, kept out of the scene's play
        obstacle = Box("Obstacle", new Vector3(0, 1, 0), new Vector3(2, 2, 1));
        obstacle.tag = "Obstacle";
        obstacle.SetActive(false);

        // Five spawn points across the track, children of the spawner
        spawner = new GameObject("Spawner");
        ObstacleSpawn spawn = spawner.AddComponent<ObstacleSpawn>();
        spawn.pointsToSpawn = new Transform[5];
        for (int i = 0; i < 5; i++)
        {
            spawn.pointsToSpawn[i] = new GameObject("Spawn Point").transform;
            spawn.pointsToSpawn[i].position = new Vector3(i * 3 - 6, 1, 0);
            spawn.pointsToSpawn[i].parent = spawner.transform;
        }
        spawn.obstacle = obstacle;
        spawn.groundPlane = ground;

        levelCompleteGUI = new GameObject("Level Complete");
        levelCompleteGUI.SetActive(false);
        gameOverUI = new GameObject("Game Over");
        gameOverUI.SetActive(false);
        GameController gameControl = new GameObject("Game Controller").AddComponent<GameController>();
        gameControl.levelCompleteGUI = levelCompleteGUI;
        gameControl.gameOverUI = gameOverUI;

        CollisionsDetect collisions = player.AddComponent<CollisionsDetect>();
        collisions.playerScript = movement;
        collisions.parentSpawner = spawner;
        collisions.gameControl = gameControl;

        // The goal pad at the far end of the ground
        GameObject goal = Box("Goal", new Vector3(0, 0.5f, 295), new Vector3(15, 1, 2));
        EndLevel endLevel = goal.AddComponent<EndLevel>();
        endLevel.gameControl = gameControl;
        endLevel.playerMovement = movement;

        GameObject score = new GameObject("Score");
        scoreText = score.AddComponent<Text>();
        Score scoreScript = score.AddComponent<Score>();
        scoreScript.playerPoint = player.transform;
        scoreScript.gameScore = scoreText;
    }

    // An object with a box collider
    static GameObject Box(string name, Vector3 position, Vector3 scale)
    {
        GameObject box = new GameObject(name);
        box.transform.position = position;
        box.transform.localScale = scale;
        box.AddComponent<Collider>();
        return box;
    }
}
