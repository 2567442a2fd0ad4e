using UnityEngine;

/// <summary>
/// A per-object bar drawn with immediate-mode GUI. Its values are separate from PlayerHealth's
/// statics.
/// </summary>
public class SanityBar : MonoBehaviour
{
    public float healthBarLength;
    public int maxHealth = 10;
    public int curHealth = 10;

    // Start is called before the first frame update
    void Start()
    {
        healthBarLength = Screen.width / 6;

    }

    // Update is called once per frame
    void Update()
    {
        // Raises curHealth by one every frame, up to maxHealth.
        AddjustCurrentHealth(1);
    }

    void OnGUI()
    {
        Vector2 pos = Camera.main.WorldToScreenPoint(transform.position);

        // Screen points count y from the bottom and GUI counts from the top, hence the
        // subtraction.
        GUI.Box(new Rect(pos.x, Screen.height - pos.y, 60, 20), curHealth + "/" + maxHealth);
    }

    /// <summary>
    /// Keeps curHealth within 0 to maxHealth, as PlayerHealth does.
    /// </summary>
    public void AddjustCurrentHealth(int adj)
    {
        curHealth += adj;

        if (curHealth < 0)
        {
            curHealth = 0;
        }
        if (curHealth > maxHealth)
        {
            curHealth = maxHealth;
        }
        if (maxHealth < 1)
        {
            maxHealth = 1;
        }
        // Example: with a width of 1920, 1920 / 6 = 320, and half health gives 160.
        healthBarLength = (Screen.width / 6) * (curHealth / (float)maxHealth);
    }
}
