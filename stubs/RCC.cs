// Stand-in for the car-controller package's camera and car controller: the fields the game's
// scripts set. No car is driven and no camera follows.
using UnityEngine;

public class RCCCarCamera : MonoBehaviour
{
	public float distance;
	public Transform playerCar;
}

public class RCCCarControllerV2 : MonoBehaviour
{
	public bool steeringWheelControl;
}
