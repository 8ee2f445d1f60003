// Stand-in for the Realistic Car Controller package: only the two components that ParkingScrpt
// uses. The controller has no physics; the scripts only switch it on and off. The camera only
// keeps the car it follows.
using UnityEngine;

public class RCCCarControllerV2 : MonoBehaviour
{
}

public class RCCCarCamera : MonoBehaviour
{
	public Transform playerCar;
}
