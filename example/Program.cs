using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// The host: each line of standard input is the Horizontal axis held for the next half second of
/// game time, after which one line shows the screen.
/// </summary>
public static class Program
{
    public static void Main()
    {
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        Level.Load();
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            // A line that is not a number holds no key
            Input.axes["Horizontal"] = float.TryParse(line, out float axis) ? axis : 0;
            for (int i = 0; i < 25; i++) Engine.Step();
            Console.WriteLine(Screen());
        }
    }

    // The build index, the player and the camera, the score, the nearest row ahead and the panel that shows
    static string Screen()
    {
        float playerZ = Level.player.transform.position.z;
        var ahead = GameObject.FindGameObjectsWithTag("Obstacle").Select(o => o.transform.position).Where(p => p.z > playerZ).ToList();
        float rowZ = ahead.Count > 0 ? ahead.Min(p => p.z) : 0;
        string row = string.Join(" ", ahead.Where(p => p.z == rowZ).Select(p => p.x).OrderBy(x => x));
        return $"scene {SceneManager.GetActiveScene().buildIndex}  player {Level.player.transform.position}  " +
            $"camera {Level.mainCamera.transform.position}  {Level.scoreText.text}  row ahead: {row}" +
            (Level.gameOverUI.activeSelf ? "  GAME OVER" : "") + (Level.levelCompleteGUI.activeSelf ? "  LEVEL COMPLETE" : "");
    }
}
