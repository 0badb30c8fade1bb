using UnityEngine;

/// <summary>
/// The vehicle chosen on the selection screen: 0 Car_23, 1 Red_Car, 2 Blue_Car, 3 Buss.
/// </summary>
public class MissionOneSelection : MonoBehaviour
{
    public static int SelectedPlayer;
}
