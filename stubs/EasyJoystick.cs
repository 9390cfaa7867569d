// Replacement for the third-party on-screen joystick (it cannot be had here): a touch at an offset
// from the stick's centre becomes an axis of -1..1 per side, raised as start, then move; a release
// raises end. An inactive joystick raises nothing.
using UnityEngine;

public class MovingJoystick
{
	public string joystickName;
	public Vector2 joystickAxis;
}

public class EasyJoystick : MonoBehaviour
{
	public delegate void JoystickMoveStartHandler(MovingJoystick move);
	public delegate void JoystickMoveHandler(MovingJoystick move);
	public delegate void JoystickMoveEndHandler(MovingJoystick move);

	public static event JoystickMoveStartHandler On_JoystickMoveStart;
	public static event JoystickMoveHandler On_JoystickMove;
	public static event JoystickMoveEndHandler On_JoystickMoveEnd;

	public string joystickName = "Move_Turn_Joystick";
	public float radius = 100;
	bool touched;

	public void Touch(float dx, float dy)
	{
		if (!gameObject.activeInHierarchy) return;
		var move = new MovingJoystick { joystickName = joystickName, joystickAxis = new Vector2(Axis(dx), Axis(dy)) };
		if (!touched) On_JoystickMoveStart?.Invoke(move);
		touched = true;
		On_JoystickMove?.Invoke(move);
	}

	public void Release()
	{
		if (!gameObject.activeInHierarchy || !touched) return;
		touched = false;
		On_JoystickMoveEnd?.Invoke(new MovingJoystick { joystickName = joystickName });
	}

	float Axis(float offset) => System.Math.Clamp(offset / radius, -1f, 1f);
}
