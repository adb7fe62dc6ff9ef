/// <summary>
/// Declares four enumerations. Each member has an explicit integer value, numbered consecutively
/// from zero, so a stored or cast integer maps to a fixed member.
/// </summary>
public enum csShape3D
{
	Flat = 0,
	Shaded = 1,
	Shaded3D = 2
}

public enum csShapeDir
{
	Top = 0,
	Right = 1,
	Bottom = 2,
	Left = 3
}

public enum csShapes
{
	Rectangle = 0,
	Square = 1,
	Oval = 2,
	Circle = 3,
	Rnded_Rectangle = 4,
	Rnded_Square = 5,
	Triangle = 6,
	Arrow = 7
}

public enum grfxQuality
{
	HighQuality = 0,
	AntiAlias = 1,
	HighSpeed = 2,
	DefaultQuality = 3,
	None = 4
}
