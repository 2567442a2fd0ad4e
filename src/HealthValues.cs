using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Redraws the health label every frame from the static values, for example "15/20".
/// </summary>
public class HealthValues : MonoBehaviour
{

    public Text text;

    // Start is called before the first frame update
    void Start()
    {
        text = GetComponent<Text>(); 
    }

    // Update is called once per frame
    void Update()
    {
        text.text = PlayerHealth.curHealth + "/" + PlayerHealth.maxHealth;
    }
}
