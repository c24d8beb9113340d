/*
 * The last instance to run Awake becomes Instance, holding the chosen jet's weapon controller.
 */
using UnityEngine;

namespace BasicUIPack {
	public class GameManager : MonoBehaviour {

		public static GameManager Instance;
		public WeaponController CurrentWeaponController;

		void Awake()
		{
			Instance = this;
		}
	}
}
