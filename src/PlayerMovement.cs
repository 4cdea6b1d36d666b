using UnityEngine;

/// <summary>
/// Pushes the player forward by a fixed vector each physics step and steers sideways within x of -6
/// to 6.
/// </summary>
public class PlayerMovement : MonoBehaviour
{
    // Variable 'rb' definition for Rigidbody feature of player game object.
    Rigidbody rb;

    // variable 'speed' definition for the speed the player
    public float speed;

    // variable 'forward' definition for the player movement in the z-axis
    public Vector3 forward;

    // This code is run at start
    void Start()
    {

        // This is getting the Rigidbody component simply to make it accessable
        rb = GetComponent<Rigidbody>();

    }

    // Fixed Update is used for physics based update rate as opposed to Update which runs the code everytime a fram is generated - left for your information.
    void FixedUpdate()
    {
        // This is running the user input function below
        UserInput();

        // This will move the player position
        MovePlayer();
    }

    // Function to calculate quantity of movement from the players input
    float UserInput()
    {
        // (Arguments expected in Unity input settings under Edit menu) GetAxis captures the input expeccted as floating point value(a number with a decimal in)
        // then this is stored in the variable userPower which is multiplied by both time (depends on user PC) and resulting figure by multipled by the speed variable 
        float userPower = Input.GetAxis("Horizontal") * Time.fixedDeltaTime * speed;

        // Because the function has been defined to match the variable type float the userPower variable needs to be returned to be able to be used elsewhere
        return userPower;
    }

    // Function to move player
    void MovePlayer()
    {

        // Rigidbody component called rb, then the rigidbody components method called MovePosition is called to move the position of the player to an inputted value
        // This value is a vector 3 value that is added to the position of the player.
        rb.MovePosition(rb.position + forward);

        // Creating a pivot point a variable of type vector3, that pulls the position of the rigidbody and addes the forward and a right vector to it and storing it into a new variable
        // (rb.position only moves in the physics step, and this last MovePosition overrides the one above)
        Vector3 pivotPosition = rb.position + forward + Vector3.right * UserInput();

        // This code retrieves the x position element of pivotPosition and clamps it to values between the -6 and +6 on the x axis
        pivotPosition.x = Mathf.Clamp(pivotPosition.x, -6, 6);

        // The rigidbody movement position is then set to that limited clamped value
        rb.MovePosition(pivotPosition);
    }


}
