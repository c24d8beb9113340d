/*
 * Moves a player to a spawn point, optionally on Start. It uses direct Transform references when
 * BasedonTrasnfrom is set, or else finds both objects by tag. Only position is copied, not
 * rotation.
 */
using UnityEngine;

public class PlayerPositionAssigner : MonoBehaviour {

	public string PositionTag,PlayerTag;
	public bool SwitchOnStart,BasedonTrasnfrom;
	public Transform PositionTransform,PlayerTransform;
	// Use this for initialization
	void Start () {
		if (SwitchOnStart) {
			ChangePosition ();
		}
	}

	public void ChangePosition()
	{
		if(BasedonTrasnfrom)
			PlayerTransform.position = PositionTransform.position;
		else
			GameObject.FindGameObjectWithTag (PlayerTag).transform.position = GameObject.FindGameObjectWithTag (PositionTag).transform.position;
	}

	
}
