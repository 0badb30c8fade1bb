/*
 * Shows the passenger tally kept by TaxiCollision and ends the mission when the trigger is entered
 * with all eight aboard. Start reads which vehicle was picked, Update copies the static tally into
 * ans each frame and refreshes the label, and OnTriggerEnter uses both to stop, hide and
 * congratulate the matching vehicle.
 */
using UnityEngine;
using UnityEngine.UI;
public class ParkingScript : MonoBehaviour
{
	public GameObject Car_23;
	public GameObject Red_Car;
	public GameObject Blue_Car;
	public GameObject Buss;
	public GameObject MissionComplete;
	public int ans;
	public AudioClip Clapping;
	public GameObject TimeBar; 
	public int Car_name;
	public Text countText;

    void Start()
	{
		// Index 0 to 3 selects Car_23, Red_Car, Blue_Car or Buss below; any other value makes the
		// trigger do nothing.
		Car_name=MissionOneSelection.SelectedPlayer;
    }
    void Update()
	{
       ans=TaxiCollision.TotalPassenger;
		SetCountText ();
	}

	void SetCountText()
	{
		// A tally of 9 is shown as 8/8, so the label never exceeds the goal.
		if (ans <= 8) {
			countText.text = ans.ToString () + "/8";
		} else {
			countText.text = 8 + "/8";		
		}
	}
	void OnTriggerEnter(Collider collider)
      {
		print (ans);
		// Any collider entering counts, and only a tally of exactly 8 finishes the mission.
		if (ans == 8) {
				if(Car_name==0)
				{
				GetComponent<AudioSource> ().PlayOneShot(Clapping);
				Car_23.GetComponent<Rigidbody> ().velocity = new Vector3 (0, 0, 0);
				GameObject.FindWithTag ("MainCamera").GetComponent<GameDialogs>().Dia_Success ();
					TimeBar.SetActive(false);
					Car_23.SetActive(false);
				}
				if(Car_name==1)
				{
					GetComponent<AudioSource> ().PlayOneShot(Clapping);
					Red_Car.GetComponent<Rigidbody> ().velocity = new Vector3 (0, 0, 0);
					GameObject.FindWithTag ("MainCamera").GetComponent<GameDialogs>().Dia_Success ();
					TimeBar.SetActive(false);
					Red_Car.SetActive(false);
				}
				if(Car_name==2)
				{
					GetComponent<AudioSource> ().PlayOneShot(Clapping);
					Blue_Car.GetComponent<Rigidbody> ().velocity = new Vector3 (0, 0, 0);
					GameObject.FindWithTag ("MainCamera").GetComponent<GameDialogs>().Dia_Success ();
					TimeBar.SetActive(false);
					Blue_Car.SetActive(false);
				}
				if(Car_name==3)
				{
					GetComponent<AudioSource> ().PlayOneShot(Clapping);
					Buss.GetComponent<Rigidbody> ().velocity = new Vector3 (0, 0, 0);
					GameObject.FindWithTag ("MainCamera").GetComponent<GameDialogs>().Dia_Success ();
					TimeBar.SetActive(false);
					Buss.SetActive(false);
				}
		}
	}
}
