using UnityEngine;
using UnityEngine.UI;


/// <summary>
/// The score is the player's z position rounded to a whole number, so z = 12.5 shows as "SCORE: 12"
/// under banker's rounding and z = 13.6 shows as "SCORE: 14". A negative z gives a negative score.
/// </summary>
public class Score : MonoBehaviour
{

    // A declaring variable of type Transform called playerPoint
    // Transform = Stores the Position, Rotation and Scale of objects in Unity
    // This will be used to the connect to the Position of the player
    public Transform playerPoint;

    // Declaring variable of type Text called gameScore
    // Text = Allows fpor a text element to be rendered in the game window.
    // This is where the game score will be displayed
    public Text gameScore;


    // Declaring a private variable of type int called playerScore
    // Private =  means that only code within this script has access to the variable
    // Int = Stores an number without a decimal point in
    // This variable is where the player score will be stored
    private int playerScore;


    // This function updates every frame of the game
    void Update()
    {
        // Combining the Round function and the position element of playerPoint
        // using the assingment operator('=') used to store the outcome of the rounded player position 
        playerScore = Mathf.RoundToInt(playerPoint.position.z);

        // Combining the gameScore and the string 'SCORE: ' with the addition operator to concatenate the value of the playerScore 
        // To have a user friendly GUI score displayed to the player.
        gameScore.text = "SCORE: " + playerScore.ToString();
    }
}
