/// <summary>
/// Five movement states, from Idle at 0 up to Jumping at 4.
/// </summary>
public enum CharacterState
{
	Idle = 0,
	Walking = 1,
	Trotting = 2,
	Running = 3,
	Jumping = 4
}
