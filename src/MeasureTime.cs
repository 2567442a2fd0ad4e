using UnityEngine;
using UnityEngine.UI;

//keep track of time and current day
public class MeasureTime : MonoBehaviour
{
    private static Text text;
    public static float timePast;
    public static int currTime;
    public static int initTime;
    public static string timeOfDay;
    public static int daysPassed;
        
    // Start is called before the first frame update
    void Start()
    {
        text = GetComponent<Text>();

        timePast = 0.0f;
        timeOfDay = "PM";
        currTime = 12;
        text.text = currTime + ":00 " + timeOfDay;
    }

    // Update is called once per frame
    void Update()
    {
        timePast = timePast + Time.deltaTime;

        if (timePast >= 5f)//1 hour passes every 5 seconds
        {
            updateTime(1);
        }
                
    }

    /// <summary>
    /// Advances the clock by hours and flips AM/PM when twelve is crossed. A day is counted only
    /// on the PM to AM flip.
    /// </summary>
    public static void updateTime(int hours)
    {
        initTime = currTime;
        currTime += hours;

        // Example: from 10 with hours = 8, 18 % 12 = 6 and 10 % 12 = 10. The difference is -4, so
        // the half flips, and 18 then wraps to 6.
        if ((currTime % 12) - (initTime%12) < 0)
        {
            if(timeOfDay.Equals("AM"))
            {
                timeOfDay = "PM";
            }
            else
            {
                timeOfDay = "AM";
                daysPassed++;
            }        
        }
        // Twelve is kept as 12, not 0, so the display reads 12:00.
        if (currTime > 12)
        {
            currTime %= 12;
        }       
        
        text.text = currTime + ":00 " + timeOfDay;
        timePast = 0;
    }

    public static void displayText()
    {
        text.text = currTime + ":00 " + timeOfDay;
    }
}
