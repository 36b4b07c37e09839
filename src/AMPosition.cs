/// <summary>
/// Two placements, Top and Bottom, with default values zero and one.
/// </summary>
public enum AMPosition
{
	Top,
	Bottom
};
