/// <summary>
/// The game's settings.
/// </summary>
public static class Config {

	/// <summary>
	/// noAudioManager below returns the negation of this flag, and isTestMag returns the next flag
	/// unchanged.
	/// </summary>
	public static bool audioManager = true;
	public static bool testMag = false;

	public static bool noAudioManager(){
		return !audioManager;
	}

	public static bool isTestMag(){
		return testMag;
	}
}
