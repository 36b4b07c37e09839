using UnityEngine;

/// <summary>
/// Counters and flags that the scene scripts share. One instance is made on first use and kept
/// across scene loads.
/// </summary>
public class GameManager : MonoBehaviour {

	static GameManager instance;

	public int toolCount;
	public int woodCount;
	public int tool1Collide;
	public int woodChange;
	public int paperCount;
	public int sceneRepeat;
	public int sortingOrdr;
	public bool tool2Check;
	public bool cutingBoard;
	public bool rectCheck;
	public bool rect1;
	public bool rect2;

	public static GameManager Instance {
		get {
			if (instance == null) {
				instance = new GameObject("GameManager").AddComponent<GameManager>();
				DontDestroyOnLoad(instance.gameObject);
			}
			return instance;
		}
	}
}
