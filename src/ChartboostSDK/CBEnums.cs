namespace ChartboostSDK {

	/// <summary>
	/// The explicit numbers keep each value fixed if members are reordered.
	/// </summary>
	public enum CBStatusBarBehavior{
		Ignore = 0, //Chartboost controls status bar visibility. This is the default behavior.
		RespectButtons = 1, //Chartboost will not change status bar visibility, unless CB View has close button visible.
		Respect = 2 //Chartboost respects status bar setting. If status bar is hidden, won't change. If visible, will hide and restore.
	}

	public enum CBClickError {
		UriInvalid = 0, //The URI provided could not be opened
		UriUnrecognized = 1, //The URI provided was unrecognized by the application.
		AgeGateFailure = 2, //The age gate
		Internal = 3 //Something internal happened
	}

	/// <summary>
	/// Values start at 1, so default(CBLevelType), which is 0, is not a named member.
	/// </summary>
	public enum CBLevelType {
		HIGHEST_LEVEL_REACHED = 1,                          // use for the "highest level reached within the game"
		CURRENT_AREA = 2,                                   // use for the "area player is currently at"
		CHARACTER_LEVEL = 3,                                // use for the "character level"
		OTHER_SEQUENTIAL = 4,                               // use for any other sequential levels we may not have considered
		OTHER_NONSEQUENTIAL = 5                             // use for any other non sequential levels
	}
}
