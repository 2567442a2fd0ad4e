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
        // Lowers curHealth by one every frame, so it reaches 0/10 after ten frames.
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
    /// A positive adj lowers health here.
    /// </summary>
    public void AddjustCurrentHealth(int adj)
    {
        curHealth -= adj;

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
