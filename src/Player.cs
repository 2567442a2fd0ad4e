using UnityEngine;

public class Player : PlayerHealth
{

    public float moveSpeed;
    private float moveVelocity;
    public bool moveRight;

    public Transform groundCheck;
    public float groundCheckRadius;
    public LayerMask whatIsGround;
    private bool grounded;

    public float xSize;
    public float ySize;

    private Animator anim;

    public Transform firePoint;
    public GameObject ninjaStar;


    public GameObject dogClone;
    public Transform Dog;
    /// <summary>
    /// Counted in frames, so spacing depends on frame rate. The first dog comes after 2000 frames,
    /// later dogs every 10000.
    /// </summary>
    public int dogCount = 2000;

    // Start is called before the first frame update
    void Start()
    {
        moveRight = true;
        moveSpeed = 5;
    }

    void FixedUpdate()
    {

    }

    // Update is called once per frame
    void Update()
    {

        
        dogSpawn();
            // Vertical moves use Translate, while horizontal moves set Rigidbody velocity below.
            if (Input.GetKey(KeyCode.W) || Input.GetKey(KeyCode.UpArrow))
            {
                transform.Translate(0f, Time.deltaTime * moveSpeed, 0f);
            }

            if (Input.GetKey(KeyCode.S) || Input.GetKey(KeyCode.DownArrow))
            {
                transform.Translate(0f, Time.deltaTime * -moveSpeed, 0f);
            }


            //player can move player over to the right of the screen by typing 'd' or clicking right arrow key
            moveVelocity = 0f;
            if (Input.GetKey(KeyCode.D) || Input.GetKey(KeyCode.RightArrow))
            {
                moveVelocity = moveSpeed;
                moveRight = true;
            }

            //player can also move player left of the screen by typing 'a' or clicking left arrow key
            if (Input.GetKey(KeyCode.A) || Input.GetKey(KeyCode.LeftArrow))
            {
                moveVelocity = -moveSpeed;
                moveRight = false;
            }
            
            GetComponent<Rigidbody2D>().velocity = new Vector2(moveVelocity, GetComponent<Rigidbody2D>().velocity.y);

            //player fires a ninja star from firePoint by pressing space
            if (Input.GetKeyDown(KeyCode.Space))
            {
                Instantiate(ninjaStar, firePoint.position, firePoint.rotation);
            }

            //change scale of sprite as it moves left or right
            if (GetComponent<Rigidbody2D>().velocity.x > 0)
            {
                transform.localScale = new Vector3(xSize, ySize, 1f);
            }
            else if (GetComponent<Rigidbody2D>().velocity.x < 0)
            {
                transform.localScale = new Vector3(-xSize, ySize, 1f);
            }

            //when user goes off the edge of the screen, move the camera over that direction
            var pos = Camera.main.WorldToScreenPoint(transform.position);

            // Only one direction is signalled per frame, checked left, right, up, then down.
            if (pos.x < 0)
            {
                CameraController.moveLeft = true;
            }
            else if (pos.x > Screen.width)
            {
                CameraController.moveRight = true;
            }
            else if (pos.y > Screen.height)
            {
                CameraController.moveUp = true;
            }
            else if (pos.y < 0)
            {
                CameraController.moveDown = true;
            }

    }
    /// <summary>
    /// Spawns a dog 10 units to the right of the player at the same height.
    /// </summary>
    private void dogSpawn()
    {
        dogCount--;
        if (dogCount == 0)
        {
            float y = transform.position.y;
            float x = transform.position.x + 10;
            dogClone = Instantiate(Dog, new Vector3(x, y, 0), Quaternion.identity).gameObject;
            dogCount = 10000;
        }
    }
}
