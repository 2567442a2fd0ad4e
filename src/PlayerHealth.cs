using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Health, meal blocks and sleep are static so that food stops, beds, dogs and the label share one
/// set of values.
/// </summary>
public class PlayerHealth : MonoBehaviour
{

    public static int maxHealth = 0;
    public static int curHealth;
    public static int motivation;
    public static int logic;

    public static int mealBlocks;

    public Slider healthBar;
    public float healthBarValue;
    public bool doOnce;
    public bool mealOpened;
    public static bool asleep;

    public static bool spendBlocks;
    public static bool spentBlocks;

    // Start is called before the first frame update
    void Start()
    {
        mealBlocks = 12;
        maxHealth = 20;
        curHealth = 20;
        healthBar.maxValue = maxHealth;
        healthBar.value = curHealth;
    }

    // Update is called once per frame
    void Update()
    {
        // A meal period opens once, on the first frame of the 6 and 12 hour, AM or PM.
        if ((MeasureTime.currTime == 6) || (MeasureTime.currTime == 12))
        {
            if (!mealOpened)
            {
                spentBlocks = false;
                FoodText.displayError = false;
                FoodText.displayGood = true;
                mealOpened = true;
            }
        }
        else
        {
            mealOpened = false;
        }

        //subtract 5 health if player didn't sleep at 12 AM
        if ((MeasureTime.currTime == 12) && (MeasureTime.timeOfDay.Equals("AM")) && (!doOnce))
        {
            if (!asleep)
            {
                AddjustCurrentHealth(-5);
            }
            doOnce = true;
        }
        else if (!MeasureTime.timeOfDay.Equals("AM"))
        {
            doOnce = false;
        }

        //a meal block is "spent" once per meal period
        if ((spendBlocks == true) && (spentBlocks == false))
        {
            mealBlocks--;
            spentBlocks = true;
            spendBlocks = false;
            Debug.Log("mealblock spent");
        }
        else if((spendBlocks == true) && (spentBlocks == true))
        {            
            FoodText.displayError = true;
            Debug.Log("spentBlocks is true");
            spendBlocks = false;
        }

        //check for loss conditions
        if (MeasureTime.daysPassed >= 5)
        {
            AddjustCurrentHealth(-mealBlocks);
        }
        
        healthBar.value = curHealth;
        healthBarValue = healthBar.value;
        asleep = false;

    }

    /// <summary>
    /// Keeps curHealth within 0 to maxHealth. For example, at 18 of 20, adding 5 gives 20.
    /// </summary>
    public static void AddjustCurrentHealth(int adj)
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
    }
}
