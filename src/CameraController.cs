/*
 * Moves the camera by one fixed step whenever another script sets one of the static direction
 * flags. Player sets them when its screen position leaves the screen. Each frame handles at most
 * one flag and clears it, so the camera moves one step each time a flag is set.
 */
using UnityEngine;

public class CameraController : MonoBehaviour
{
    /// <summary>
    /// Static so that Player can set it without holding a reference to the camera. Update clears it
    /// after a single step.
    /// </summary>
    public static bool moveRight = false;
    public static bool moveLeft = false;
    public static bool moveUp = false;
    public static bool moveDown = false;
    public Player player;
    /// <summary>
    /// Size of one horizontal step in world units. With xOffset 18, a camera at x 0 moves to 18 or
    /// to -18.
    /// </summary>
    public float xOffset;
    public float yOffset;

    // Start is called before the first frame update
    void Start()
    {
        player = FindObjectOfType<Player>();
    }

    // Update is called once per frame
    void Update()
    {
        // Only one branch runs per frame. If right and up are both set, the camera moves right
        // now, and up stays set until the next frame.
        if (moveRight == true)
        {
            transform.position = new Vector3(transform.position.x + xOffset, transform.position.y, transform.position.z);
            moveRight = false;
        }
        else if (moveLeft == true)
        {
            transform.position = new Vector3(transform.position.x - xOffset, transform.position.y, transform.position.z);
            moveLeft = false;
        }
        else if (moveUp == true)
        {
            transform.position = new Vector3(transform.position.x, transform.position.y + yOffset, transform.position.z);
            moveUp = false;
        }
        else if (moveDown == true)
        {
           transform.position = new Vector3(transform.position.x, transform.position.y - yOffset, transform.position.z);
            moveDown = false;
        }
    }
}
