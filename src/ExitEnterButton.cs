/*
 * Shows the ExitButton object while a collider named "ButtonBoxCollider" is inside this object's
 * trigger, and hides it again when that collider leaves.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class ExitEnterButton : MonoBehaviour {

    public GameObject ExitButton;

    // Use this for initialization
    void Start() {
    }

    // Update is called once per frame
    void Update() {
    }

    void OnTriggerEnter(Collider collider)
    {

        try {
            // The match is on the exact GameObject name, so any other collider entering or leaving
            // changes nothing.
            if (collider.gameObject.name == "ButtonBoxCollider")
            {
                ExitButton.gameObject.SetActive(true);
            }
        }
        catch
        {
        }
    }

    void OnTriggerExit(Collider collider1)
    {
        try
        {
            if (collider1.gameObject.name == "ButtonBoxCollider")
            {
                // Only the exit of that same named collider hides the button.
                ExitButton.gameObject.SetActive(false);
            }
        }
        catch
        {
        }
    }
}
