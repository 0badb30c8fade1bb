using UnityEngine;

public class Passanger : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    private void OnTriggerEnter(Collider collider)
    {
        // The match is on the exact object name, so renaming the drop-off collider stops
        // passengers from being removed.
        if (collider.gameObject.name == "DropPassangerCollider02")
        {
            Destroy(this.gameObject);
        }
         
    }
}
