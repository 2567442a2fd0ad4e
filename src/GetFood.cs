/*
 * A trigger zone that sets the shared flags when the player enters. Those flags make PlayerHealth
 * spend a meal block and make FoodText show its message.
 */
using UnityEngine;
using UnityEngine.UI;

public class GetFood : MonoBehaviour
{ 
    public Player player;
    public Canvas canvas;
    private Text text;
    public static bool showText = false;

    // Start is called before the first frame update
    void Start()
    {
        player = FindObjectOfType<Player>();
        // The Text must sit on the canvas object itself. It stays hidden until the player enters.
        text = canvas.GetComponent<Text>();
        text.enabled = false;
    }

    // Update is called once per frame
    void Update()
    {
    }
    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Player")
        {
            // FoodText reads this static flag and clears it.
            showText = true;
            PlayerHealth.spendBlocks = true;
            canvas.enabled = true;
            text.enabled = true;
        }
    }

    public bool showTextValue()
    {
        return showText;
    }
}
