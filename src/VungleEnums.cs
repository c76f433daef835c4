/// <summary>
/// Option enums for ad orientation and gender; gender None uses -1.
/// </summary>
public enum VungleAdOrientation {
	AutoRotate = 0,
	MatchVideo = 1
}

public enum VungleGender {
	None = -1,
	Male = 0,
	Female = 1
}
