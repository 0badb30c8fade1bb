/*
 * Plays the Walk animation on seven passenger objects and hides the pick button when StartWalkAnim
 * is called, for example by a UI button.
 */
using UnityEngine;

public class PickPassnagers : MonoBehaviour {


    public GameObject PickCivilia_1;
    public GameObject PickCivilia_2;
    public GameObject PickCivilia_3;
    public GameObject PickCivilia_4;
    public GameObject PickCivilia_5;
    public GameObject PickCivilia_6;
    public GameObject PickCivilia_7;
  
    public GameObject DisablePickButton;
    public GameObject DisablePickandDropButton;
	// Use this for initialization
	void Start () {
        try
        {

            
        }
        catch
        {
        }
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public void StartWalkAnim()
    {

        // Any exception, such as an unset reference or missing Animator, is swallowed. Passengers
        // after the failing one don't start walking, and the pick button stays visible.
        try
        {

            // Play jumps straight to the Walk state with no cross-fade, so each Animator
            // controller needs a state with exactly that name.
            PickCivilia_1.GetComponent<Animator>().Play("Walk");
            PickCivilia_2.GetComponent<Animator>().Play("Walk");
            PickCivilia_3.GetComponent<Animator>().Play("Walk");
            PickCivilia_4.GetComponent<Animator>().Play("Walk");
            PickCivilia_5.GetComponent<Animator>().Play("Walk");
            PickCivilia_6.GetComponent<Animator>().Play("Walk");
            PickCivilia_7.GetComponent<Animator>().Play("Walk");
         

            DisablePickButton.SetActive(false);
        }
        catch
        {
        }
    }
}
