using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>
/// One test a job of the game, each on the example's level stepped through the stand-in's loop. The
/// engine's state is shared, so the tests of this one class run one at a time.
/// </summary>
public class JobTests
{
    // Loads the level as the example does and runs its first frame
    static void Load()
    {
        Level.Load();
        // The scene that Level.Load asks for is built only inside Engine.Step, so this first frame
        // builds it; the player already moves during it.
        Play(0, 1);
    }

    static void Play(float horizontal, int frames)
    {
        Input.axes["Horizontal"] = horizontal;
        for (int i = 0; i < frames; i++) Engine.Step();
    }

    static Vector3 PlayerAt => Level.player.transform.position;

    [Fact]
    public void RunAndSteer()
    {
        Load();
        Play(1, 40);
        // 41 frames, the load frame included, at 0.5 a frame give 20.5.
        Assert.Equal(20.5f, PlayerAt.z);
        Assert.Equal(6f, PlayerAt.x);
    }

    [Fact]
    public void CameraFollow()
    {
        Load();
        Play(-0.5f, 20);
        Vector3 camera = Level.mainCamera.transform.position;
        Assert.Equal((PlayerAt.x, PlayerAt.y + 2, PlayerAt.z - 5), (camera.x, camera.y, camera.z));
    }

    [Fact]
    public void ScoreRoundsHalvesToEven()
    {
        Load();
        // 25 frames put the player at z 12.5, shown as 12; two more reach 13.5, shown as 14.
        Play(0, 24);
        Assert.Equal("SCORE: 12", Level.scoreText.text);
        Play(0, 2);
        Assert.Equal("SCORE: 14", Level.scoreText.text);
    }

    [Fact]
    public void ObstacleRowsLeaveOneGapOnceASecondUntilTheEnd()
    {
        Load();
        Level.player.GetComponent<PlayerMovement>().enabled = false;
        GameObject[] row = GameObject.FindGameObjectsWithTag("Obstacle");
        Assert.Equal(40f, Level.spawner.transform.position.z);
        Assert.Equal(4, row.Length);
        Assert.All(row, o => Assert.Equal(40f, o.transform.position.z));
        // Frame 46 is still inside the first second, so only the first row of four exists; by
        // frame 56 a second row is out.
        Play(0, 45);
        Assert.Equal(4, GameObject.FindGameObjectsWithTag("Obstacle").Length);
        Play(0, 10);
        Assert.Equal(8, GameObject.FindGameObjectsWithTag("Obstacle").Length);
        Play(0, 400);
        Assert.Equal(Level.ground.transform.localScale.z - 100, Level.spawner.transform.position.z);
        // The spawner stops at 300 - 100 = 200, so five rows of four, from 40 to 200, make 20.
        Assert.Equal(20, GameObject.FindGameObjectsWithTag("Obstacle").Length);
    }

    [Fact]
    public void OnlyAnObstacleEndsTheRun()
    {
        Load();
        GameObject wall = new GameObject("Wall");
        wall.AddComponent<Collider>();
        // The wall has no Obstacle tag; the player passes z 3 within the first ten frames, and the
        // asserts below show nothing stopped.
        wall.transform.position = new Vector3(0, 1, 3);
        MonoBehaviour.Instantiate(Level.obstacle, new Vector3(0, 1, 8), new Quaternion());
        ObstacleSpawn spawn = Level.spawner.GetComponent<ObstacleSpawn>();

        Play(0, 10);
        Assert.True(Level.player.GetComponent<PlayerMovement>().enabled);
        Assert.False(Level.player.GetComponent<Rigidbody>().isKinematic);
        Assert.True(spawn.enabled);
        Assert.False(Level.gameOverUI.activeSelf);

        Play(0, 10);
        Play(1, 10);
        // The boxes first overlap once the z gap drops below (1 + 1) / 2, at z 7.5 against the
        // clone at 8, after 15 frames; the later steering leaves x at 0.
        Assert.Equal((0f, 7.5f), (PlayerAt.x, PlayerAt.z));
        Assert.False(Level.player.GetComponent<PlayerMovement>().enabled);
        Assert.True(Level.player.GetComponent<Rigidbody>().isKinematic);
        Assert.False(spawn.enabled);
        Assert.True(Level.gameOverUI.activeSelf);
    }

    [Fact]
    public void LevelCompleteLoadsTheNextBuildIndexAfterTheDelay()
    {
        Load();
        Level.player.transform.position = new Vector3(0, 1, 290);
        // Player and goal overlap once their z gap falls below (1 + 2) / 2, so at z 294, the
        // eighth frame here.
        Play(0, 8);
        Assert.True(Level.levelCompleteGUI.activeSelf);
        float stoppedAt = PlayerAt.z;
        Play(0, 99);
        Assert.Equal(stoppedAt, PlayerAt.z);
        Assert.Equal(0, SceneManager.GetActiveScene().buildIndex);
        // Game time is a float, so the invoke may come due a frame late
        Play(0, 3);
        // The reload puts the player back at the level's start, so only a frame or two of running
        // shows in z.
        Assert.Equal(1, SceneManager.GetActiveScene().buildIndex);
        Assert.InRange(PlayerAt.z, 0.5f, 1f);
    }
}
