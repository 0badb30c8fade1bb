using UnityEngine;

/// <summary>
/// Sits on the main camera and shows the mission's dialogs.
/// </summary>
public class GameDialogs : MonoBehaviour
{
    public GameObject MissionComplete;

    public void Dia_Success()
    {
        MissionComplete.SetActive(true);
    }
}
