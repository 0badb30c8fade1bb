using UnityEngine;

public class RotateCam : MonoBehaviour {

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Scaled by frame time: 20° per second, a full turn in 18 seconds.
        gameObject.transform.Rotate(new Vector3(0f, 1f,0f)*20f * Time.deltaTime);
    }
}
