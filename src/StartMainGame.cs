/*
 * Handles the character choice step. M or F creates a PlayerStatsClass with motivation 10, sanity
 * 20 and logic 0, shows a thank-you line and opens the gate. Return shows the registration message
 * only once the gate is open; before a choice it does nothing.
 */
using UnityEngine;
using UnityEngine.UI;

public class StartMainGame : MonoBehaviour
{
    private GameObject player;
    public Text bottomText;
    /// <summary>
    /// Stays true after the first M or F, so every later Return shows the registration text again.
    /// </summary>
    private bool gate;

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // The M and F branches differ only in the female flag, which is false for M and true for
        // F. Pressing either key again repeats the step.
        if (Input.GetKeyDown(KeyCode.M))
                {
                    PlayerStatsClass newUser = new PlayerStatsClass(false, 10, 20, 0);
                    bottomText.text = "Thank you! Now is the time that normally I should ask for your name; however, " +
                        "since I'm too tired for this, you'll just be John Smith. ";
                    gate = true;
        }
                if (Input.GetKeyDown(KeyCode.F))
                {
                    PlayerStatsClass newUser = new PlayerStatsClass(true, 10, 20, 0);
                    bottomText.text = "Thank you! Now is the time that normally I should ask for your name; however, " +
                        "since I'm too tired for this, you'll just be John Smith.";
                    gate = true;
        }
            if (Input.GetKeyDown(KeyCode.Return))
            {
            // Return before any choice leaves bottomText unchanged.
            if(gate ==true)
            {
                bottomText.text = "You are now been registered into ZALVENIX! You gained a new special skill “crippling debt”. " +
                "This skill will give you +3 motivation but decrease your overall sanity by 3. Now before you can " +
                "officially start your adventure, first you must go through your very first trial!";

            }
                
            }
    }
}
