/// <summary>
/// Two flare kinds: Negative stored as 0, Positive as 1.
/// </summary>
public enum FlareType
{
	Negative = 0,
	Positive = 1
}
