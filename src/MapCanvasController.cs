/*
 * The last instance to run Awake becomes Instance; its playerTransform should hold the chosen jet.
 */
using UnityEngine;

public class MapCanvasController : MonoBehaviour {

	public static MapCanvasController Instance;
	public Transform playerTransform;

	void Awake()
	{
		Instance = this;
	}
}
