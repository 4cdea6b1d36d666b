using UnityEngine;

/// <summary>
/// Keeps the camera at a fixed world-space offset from the player every frame, so with offset (0,
/// 2, -5) the camera sits 2 above and 5 behind; it never rotates to follow.
/// </summary>
public class CAMPlayerFollow : MonoBehaviour
{

    // Declaring variable 'playerTransform' of type Transform which will be required to recieve object data(Player coordinates in this case)
    // Transform- Allows you to move and position, set the rotation and change the scale of your game object.

    public Transform playerTransform;

    // Declaring variable 'offset' of type Vector3 which will be used to specify the offset distance between the camera and the player
    public Vector3 offset;


    // Update this script every frame
    void Update()
    {

        // Assigning position to camera based on the combined position of the player and the offsettransform (set in unity).
        transform.position = playerTransform.position + offset;

    }
}
