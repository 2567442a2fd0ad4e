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
        
        // GetKeyDown fires once per press, so each press moves about 0.016 units at 60 fps.
        if (Input.GetKeyDown(KeyCode.LeftArrow)) {
            go.transform.Translate(-1f* Time.deltaTime * speed, 0f, 0f);
        }
    }
}
