using UnityEngine;

public class JoystickEvent : MonoBehaviour
{

	public static bool joystickended = true;
	private FPSRigidBodyWalker FPSWalkerComponent;
	private InputControl inputcontrol;
	private FPSPlayer FPSPlayerComponent;
	private WeaponBehavior WeaponBehaviorComponent;
	private PlayerWeapons PlayerWeaponsComponent;
	public GameObject playerObj;


	//Register joysitck events
	void OnEnable()
	{
		// EasyJoystick events are static, so each handler is removed in OnDisable; otherwise a
		// disabled object would keep receiving stick input. Removing with a new delegate works
		// because delegates compare equal by target and method.
		EasyJoystick.On_JoystickMove +=  new EasyJoystick.JoystickMoveHandler(On_JoystickMove);
		EasyJoystick.On_JoystickMoveEnd +=  new EasyJoystick.JoystickMoveEndHandler(On_JoystickMoveEnd);
		EasyJoystick.On_JoystickMoveStart +=  new  EasyJoystick.JoystickMoveStartHandler(On_JoystickMoveStart);
	}
	
	void OnDisable()
	{
		EasyJoystick.On_JoystickMove -=  new EasyJoystick.JoystickMoveHandler(On_JoystickMove);
		EasyJoystick.On_JoystickMoveEnd -=  new EasyJoystick.JoystickMoveEndHandler(On_JoystickMoveEnd);
		EasyJoystick.On_JoystickMoveStart -=  new  EasyJoystick.JoystickMoveStartHandler(On_JoystickMoveStart);
	}
	void OnDestroy()
	{
		EasyJoystick.On_JoystickMove -=  new EasyJoystick.JoystickMoveHandler(On_JoystickMove);
		EasyJoystick.On_JoystickMoveEnd -=  new EasyJoystick.JoystickMoveEndHandler(On_JoystickMoveEnd);
	}
	
	void Start()
	{
			
		//Set the joystickended bool
		joystickended = true;
		// playerObj must carry FPSRigidBodyWalker, InputControl and FPSPlayer, or the joystick
		// handlers fail later.
		FPSWalkerComponent = playerObj.GetComponent<FPSRigidBodyWalker>();
		inputcontrol = playerObj.GetComponent<InputControl>();
		FPSPlayerComponent = playerObj.GetComponent<FPSPlayer>();
		PlayerWeaponsComponent = FPSPlayerComponent.PlayerWeaponsComponent;
		
	}
	
	void On_JoystickMoveEnd(MovingJoystick move)
	{
		// Every EasyJoystick raises these events, so only the stick with this name is handled.
		if(move.joystickName == "Move_Turn_Joystick"){
				
			//Stop allowing movement, and input
			FPSWalkerComponent.moving = false;
			FPSWalkerComponent.inputY = 0f;
	
			//Set the sprint state to true so the player can use it but, do not allow sprinting while the joystick is not being held
			PlayerWeaponsComponent.CurrentWeaponBehaviorComponent.canShoot=true;
			PlayerWeaponsComponent.CurrentWeaponBehaviorComponent.sprintState = true;
			FPSWalkerComponent.sprintActive = false;
			inputcontrol.sprintHold = false;
				
			//Set the joystickended bool
			joystickended = true;

		}
		
	}
	
	void On_JoystickMoveStart(MovingJoystick move)
	{
		if(move.joystickName == "Move_Turn_Joystick"){ 
			
		}
		
	}


	void On_JoystickMove(MovingJoystick move)
	{
		if((move.joystickName == "Move_Turn_Joystick")){ 
			
			//Allow movement, and input
			FPSWalkerComponent.moving = true;
			// Any stick direction drives forward, because inputY is always 1 while moving.
			FPSWalkerComponent.inputY = 1f;
				
			// if the joystick has been pushed vertically less than 0.5
			if (((Mathf.Abs(move.joystickAxis.y))>0)&&((Mathf.Abs(move.joystickAxis.y))<0.5)){
					
				//Stop the active sprint
				inputcontrol.sprintHold = false;
				//allow reload, shoot and switch
				PlayerWeaponsComponent.CurrentWeaponBehaviorComponent.sprintState = true;
				// Runs only when the vertical axis is strictly between 0 and 0.5 in magnitude; at
				// 0 or at 0.5 and above, sprint is left as it is.
				PlayerWeaponsComponent.CurrentWeaponBehaviorComponent.canShoot=true;
				//Set sprint active to false
				FPSWalkerComponent.sprintActive=false;
			}
			
		}
	}
}
