using UnityEngine;

/// <summary>
/// The device's parameters.
/// </summary>
public static class ParamsGetter {

	public static int maxTextureSize {
		get { return SystemInfo.maxTextureSize; }
	}
}
