using UnityEngine;

/// <summary>
/// Sits on the vehicle and counts each passenger that enters its trigger.
/// </summary>
public class TaxiCollision : MonoBehaviour
{
    public static int TotalPassenger;

    void OnTriggerEnter(Collider collider)
    {
        if (collider.GetComponent<Passanger>() != null)
        {
            TotalPassenger++;
        }
    }
}
