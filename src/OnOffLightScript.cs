/*
 * Switches a front light set and a reverse light set between two states by activating or
 * deactivating scene objects; in each set, the on and off methods set the same three objects to
 * opposite states.
 */
using UnityEngine;

public class OnOffLightScript : MonoBehaviour
{
    public GameObject LigtButton2;
    public GameObject LightButton3;
    public GameObject FrontLight;
    public GameObject ReverseLights;
    public GameObject ReverseLight2;
    public GameObject ReverseLight3;
    
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// After this call LigtButton2 is shown and LightButton3 is hidden; LihgtOn swaps them, so only
    /// one of the two stays active.
    /// </summary>
    public void LightOff()
    {
        LigtButton2.gameObject.SetActive(true);
        LightButton3.gameObject.SetActive(false);
        FrontLight.gameObject.SetActive(false);
    }

    public void LihgtOn()
    {
        LightButton3.gameObject.SetActive(true);
        LigtButton2.gameObject.SetActive(false);
        FrontLight.gameObject.SetActive(true);
    }


    /// <summary>
    /// Same pattern for the reverse set: ReverseLight2 is shown only while ReverseLights is off.
    /// </summary>
    public void ReveerseLightOff()
    {
        ReverseLight2.gameObject.SetActive(true);
        ReverseLight3.gameObject.SetActive(false);
        ReverseLights.gameObject.SetActive(false);
    }

    public void ReverseLightsOn()
    {
        ReverseLight3.gameObject.SetActive(true);
        ReverseLight2.gameObject.SetActive(false);
        ReverseLights.gameObject.SetActive(true);
    }
}
