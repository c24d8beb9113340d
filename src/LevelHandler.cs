/*
 * Takes the jet chosen in JetSelection.CurrentJet, moves it to the object tagged PositionTag, and
 * wires it into the camera, map and game manager. The jet is activated only after that.
 */
using UnityEngine;

public class LevelHandler : MonoBehaviour {
	
	public GameObject[] AllJets;
	public string PositionTag;

	void Start()
	{
		InitLevel ();
	}
	
	public void InitLevel()
	{

		// CurrentJet indexes AllJets directly, so it must be within the array's bounds.
		Camera.main.GetComponent<FlightView> ().Target = AllJets [JetSelection.CurrentJet];
		AllJets [JetSelection.CurrentJet].transform.position = GameObject.FindGameObjectWithTag (PositionTag).transform.position;
		AllJets [JetSelection.CurrentJet].transform.rotation = GameObject.FindGameObjectWithTag (PositionTag).transform.rotation;
		MapCanvasController.Instance.playerTransform = AllJets [JetSelection.CurrentJet].transform;
		BasicUIPack.GameManager.Instance.CurrentWeaponController = AllJets[JetSelection.CurrentJet].GetComponent<WeaponController>();
		AllJets [JetSelection.CurrentJet].SetActive (true);
	}

	// Update is called once per frame
	void Update () {
	
	}
}
