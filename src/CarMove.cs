/*
 * Drives a spawned car sideways at 20 units per second and destroys it once it passes the far end
 * of its lane. When the car touches the player, the player is sent back to a fixed start point.
 * The direction flag becomes true once x exceeds 9.6 or the rigidbody is moving left. Nothing sets
 * it back to false.
 */
using UnityEngine;
 
 public class CarMove : MonoBehaviour
 {
    public Player Player;
    public Vector3 userDirection = Vector3.right;
    public bool left;
    
    //Start() finds and gets player object, and sets it to variable Player
    void Start()
    {
        this.Player = FindObjectOfType<Player>();
    }

    // Update is called once per frame
    void Update()
    {
        // A car placed at x 10 starts past 9.6, so it heads left. A car placed near -15.1 heads
        // right.
        if(transform.position.x > 9.6F)
        {
            left = true;
        }
        if (GetComponent<Rigidbody2D>().velocity.x < 0)
        {
            left = true;
        }
        if(left)
        {
            moveLeft();
        }
        else
        {
            moveRight();
        }
    }

    public static int movespeed = 1;
    void moveRight ()
    {
        transform.Translate(Vector3.right * Time.deltaTime * 20) ;
        // A car moving right is destroyed past 9.5, just before it would reach the 9.6 that turns
        // it around.
        if(transform.position.x > 9.5)
        {
            Destroy(gameObject);
       
        }
    }

    void moveLeft()
    {
        transform.Translate(Vector3.left * Time.deltaTime * 20);
        if(transform.position.x < -14.9)
        {
            Destroy(gameObject);
        }
    }

    void OnTriggerEnter2D (Collider2D other)
    {
        if (other.tag == "Player")
        {
            // Moves the Player found in Start, not the other collider's object.
            Player.transform.position = new Vector3(-11.22F,-3.7F,0);
        }
    }

}
