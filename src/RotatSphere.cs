using UnityEngine;

public class RotatSphere : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        // One degree per frame, so 60° per second at 60 fps.
        transform.Rotate(0f, 1f, 0f);
	}
}
