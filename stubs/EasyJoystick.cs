// Replacement for the third-party on-screen joystick (it cannot be had here): a touch held at an
// offset from the stick's centre becomes an axis of -1..1 per side, raised each frame as start (on
// the first), then move; a release raises end. An inactive joystick raises nothing.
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
	Vector2? touch;
	bool moving;

	// The player's thumb, read on the next frames until it lets go.
	public void Touch(float dx, float dy) { touch = new Vector2(dx, dy); }
	public void Release() { touch = null; }

	void Update()
	{
		var move = new MovingJoystick { joystickName = joystickName };
		if (touch is Vector2 t)
		{
			move.joystickAxis = new Vector2(Axis(t.x), Axis(t.y));
			if (!moving) On_JoystickMoveStart?.Invoke(move);
			moving = true;
			On_JoystickMove?.Invoke(move);
		}
		else if (moving)
		{
			moving = false;
			On_JoystickMoveEnd?.Invoke(move);
		}
	}

	float Axis(float offset) => System.Math.Clamp(offset / radius, -1f, 1f);
}
