// Stand-ins for the third-party first-person controller that JoystickEvent drives (it cannot be had
// here): the members JoystickEvent reads and sets, and nothing else.
using UnityEngine;

public class FPSRigidBodyWalker : MonoBehaviour
{
	public bool moving;
	public float inputY;
	public bool sprintActive;
}

public class InputControl : MonoBehaviour
{
	public bool sprintHold;
}

public class FPSPlayer : MonoBehaviour
{
	public PlayerWeapons PlayerWeaponsComponent;
}

public class PlayerWeapons : MonoBehaviour
{
	public WeaponBehavior CurrentWeaponBehaviorComponent;
}

public class WeaponBehavior : MonoBehaviour
{
	public bool canShoot;
	public bool sprintState;
}
