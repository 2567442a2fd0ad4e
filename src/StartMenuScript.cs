using UnityEngine;
using UnityEngine.SceneManagement;

public class StartMenuScript : MonoBehaviour
{
    public Canvas main;
    public Canvas instruction;

    // Start is called before the first frame update
    void Start()
    {
        instruction.enabled = false;
        main.enabled = true;
    }

    // Update is called once per frame
    void Update()
    {
        if(Input.GetKeyDown(KeyCode.Return))
        {
            SceneManager.LoadScene("IntroCutScene");
        
        }
        else if(Input.GetKeyDown(KeyCode.I))
        {
            // Swaps to the instructions canvas. Return still starts the intro from there.
            main.enabled = false;
            instruction.enabled = true;
        }
        
    }
}
