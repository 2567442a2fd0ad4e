using UnityEngine;
 
 /// <summary>
 /// Spawns traffic every half second once the player has gone left of x = -10.
 /// </summary>
 public class CarBehavior : MonoBehaviour
 {
    public Transform Car;
    public Player Player;
    public GameObject Clone;
    public Vector3 userDirection = Vector3.right;
    private float nextUpdate = 0.5F;
    public bool start;

    //Start() finds the player and stores it in Player
    public void Start() {
        this.Player = FindObjectOfType<Player>();
    }
    // Update is called once per frame
    public void Update () {

        // start is never cleared, so spawning continues after the player moves back.
        if (Player.transform.position.x < -10) {
            start = true;
        }
        if (start) {
        // If the time is above the update step
        if (Time.time >= nextUpdate) {
          Debug.Log (Time.time + ">=" + nextUpdate);
          // Schedules the next spawn 0.5 seconds from now, for at most one car per step.
          nextUpdate = Time.time + 0.5F;
          startCar();
         }
        }
    }

    private void startCar (){

        // Two lanes start on the right at x = 10 and two on the left at x = -15.1. CarMove picks
        // the direction from that x.
        Vector3[] positions = new Vector3[4];
        positions [0] = (new Vector3(10, 2.98F, 0));
        positions [1] = (new Vector3(10, 1.63F, 0));
        positions [2] = (new Vector3(-15.1F, -0.61F, 0));
        positions [3] = (new Vector3(-15.1F, -2.13F, 0));

        // The upper bound is exclusive for ints, so the index is 0 to 3.
        int random = Random.Range(0,4);

        Clone = Instantiate (Car, positions[random], Quaternion.identity).gameObject;
    }
    public static int movespeed = 1;
 }
