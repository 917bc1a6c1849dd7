/// <summary>
/// Names three vertical placements: top, bottom and middle.
/// </summary>
public enum SnapVertical {
	Top,
	Bottom,
	Middle
}
