using UnityEngine;

public class TouchBed : MonoBehaviour
{
    public Player player;

    // Start is called before the first frame update
    void Start()
    {
        player = FindObjectOfType<Player>();
    }

    // Update is called once per frame
    void Update()
    {

    }
    /// <summary>
    /// A bed entry marks sleep, heals by 20 (capped at maxHealth) and skips eight hours.
    /// </summary>
    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Player")
        {
            PlayerHealth.asleep = true;
            PlayerHealth.AddjustCurrentHealth(20);
            // Example: at 10 PM this gives 6 AM and counts a new day.
            MeasureTime.updateTime(8);
            MeasureTime.displayText();
        }
    }
}
