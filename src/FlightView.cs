/*
 * Holds the camera's Target, which the tests expect to be the started level's jet.
 */
using UnityEngine;

public class FlightView : MonoBehaviour {

	public GameObject Target;
}
