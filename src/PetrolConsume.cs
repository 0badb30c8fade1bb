/*
 * After an 80-second wait, started in Start and again by each LowFullPetrol call, shows both
 * checkpoint objects and the add button and caps the bus vehicle controller's forward and reverse
 * speeds at 4. It then swaps the full and empty petrol objects every 0.7 seconds.
 */
using UnityEngine;
using System.Collections;

public class PetrolConsume : MonoBehaviour {

    public GameObject FullPetrol,EmptyPerol;
    public GameObject Checkpoint_1;
    public GameObject Checkpoint_2;
    public GameObject ShowAddBtn, BusTime;
	// Use this for initialization
	void Start () {
        StartCoroutine(LowPetrol());
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public void LowFullPetrol()
    {
       
       StartCoroutine(LowPetrol());


    }

    IEnumerator LowPetrol()
    {
        yield return new WaitForSeconds(80f);

        Checkpoint_1.gameObject.SetActive(true);
        Checkpoint_2.gameObject.SetActive(true);
        ShowAddBtn.gameObject.SetActive(true);
        // BusTime must carry an EVP.VehicleController, or this step throws inside the coroutine.
        BusTime.gameObject.GetComponent<EVP.VehicleController>().maxSpeedForward = 4.0f;
        BusTime.gameObject.GetComponent<EVP.VehicleController>().maxSpeedReverse = 4.0f;
 

        StartCoroutine(LowPetrol_1());


    }

    IEnumerator LowPetrol_1()
    {
        yield return new WaitForSeconds(0.7f);

        FullPetrol.SetActive(true);
        EmptyPerol.SetActive(false);
        ShowAddBtn.SetActive(true);

        // LowPetrol_1 and LowPetrol_2 start each other, so the 0.7-second blink never stops, and
        // ShowAddBtn blinks with FullPetrol.
        StartCoroutine(LowPetrol_2());


    }

    IEnumerator LowPetrol_2()
    {
        yield return new WaitForSeconds(0.7f);

        FullPetrol.SetActive(false);
        EmptyPerol.SetActive(true);
        ShowAddBtn.SetActive(false);

        StartCoroutine(LowPetrol_1());


    }
}
