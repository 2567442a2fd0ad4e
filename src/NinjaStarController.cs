/*
 * Moves a thrown star horizontally at a fixed speed in the direction the player faced when the
 * star spawned. The star is destroyed on the first trigger it touches. Any object tagged Enemy
 * that it hits is destroyed too, with a death effect.
 */
using UnityEngine;

public class NinjaStarController : MonoBehaviour
{
    public float speed;
    public Player player;
    public GameObject enemyDeathEffect;
    public GameObject impactEffect;
    public int pointsForKill;

    // Start is called before the first frame update
    void Start()
    {
        player = FindObjectOfType<Player>();
        
        // Player flips its sprite with a negative x scale when facing left, so the speed is
        // negated once here.
        if (player.transform.localScale.x < 0f)
        {
            speed = -speed;
        }
    }

    // Update is called once per frame
    void Update()
    {
        // Only the horizontal velocity is forced; the rigidbody's vertical velocity is kept.
        GetComponent<Rigidbody2D>().velocity = new Vector2(speed, GetComponent<Rigidbody2D>().velocity.y);
    }

    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Enemy")
        {
            Instantiate(enemyDeathEffect, other.transform.position, other.transform.rotation);
            Destroy(other.gameObject);
        }

        // Any trigger ends the star with an impact effect, not just enemies.
        Instantiate(impactEffect, transform.position, transform.rotation);
        Destroy(gameObject);
    }

}
