/// <summary>
/// Names three horizontal placements: left, right and center.
/// </summary>
public enum SnapHorizon {
	Left,
	Right,
	Center
}
