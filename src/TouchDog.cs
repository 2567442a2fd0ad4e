using UnityEngine;


public class TouchDog : MonoBehaviour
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
    /// Each new trigger entry heals 5. PlayerHealth caps the result at maxHealth.
    /// </summary>
    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Player")
        {
            PlayerHealth.AddjustCurrentHealth(5);
        }
    }
}
