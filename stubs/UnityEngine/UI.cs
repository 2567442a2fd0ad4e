// Stand-in for the Unity engine: the UI components that the scripts use.
namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
    }

    public class Slider : Behaviour
    {
        public float maxValue = 1;
        private float current;

        // Kept between 0, the least value, and maxValue.
        public float value
        {
            get { return current; }
            set { current = System.Math.Clamp(value, 0, maxValue); }
        }
    }
}
