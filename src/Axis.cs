/// <summary>
/// Selects axis X, axis Y, or both as XY, valued 0, 1 and 2.
/// </summary>
public enum Axis
{
	X = 0,
	Y = 1,
	XY = 2
}
