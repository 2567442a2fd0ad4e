/*
 * Shows the meal message while GetFood.showText is set and hides it three seconds later.
 * displayGood lets the success line appear once per meal period, and PlayerHealth sets it back to
 * true when a period opens. On a later try, PlayerHealth sets displayError and the refusal line is
 * shown instead.
 */
using UnityEngine;
using UnityEngine.UI;

public class FoodText : MonoBehaviour
{
    public static bool displayGood = true;
    private static Text text;
    public GameObject foodTruck;
    public float timer;
    public static bool displayError;

    // Start is called before the first frame update
    void Start()
    {
        text = GetComponent<Text>();
        text.enabled = false;
    }

    // Update is called once per frame
    void Update()
    { 
        if ((GetFood.showText) && (displayGood))
        {
            text.enabled = true;
            text.text = "You have spent one meal block.";
            displayGood = false;
        }
        else if((GetFood.showText) && (displayError))
        {
            text.text = "You have already spent a block. Please come back later.";
            text.enabled = true;
        }

        if (GetFood.showText)
        {
            timer += Time.deltaTime;
        }
        // The timer only grows while showText is true. Clearing showText at 3 closes the message 3
        // seconds after the touch.
        if (timer >= 3)
        {
            text.enabled = false;
            GetFood.showText = false;
            timer = 0;
        }
    }
}
