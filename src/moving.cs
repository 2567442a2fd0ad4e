using UnityEngine;

public class moving : MonoBehaviour
{
    public GameObject go;
    int speed = 1;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
        // Moves go left while the Left arrow is held.
        if (Input.GetKey(KeyCode.LeftArrow)) {
            go.transform.Translate(-1f* Time.deltaTime * speed, 0f, 0f);
        }
    }
}
