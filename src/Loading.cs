using UnityEngine;
using UnityEngine.SceneManagement;

public class Loading : MonoBehaviour {
	// Set by the screen that loads this scene: the scene to continue to.
	public static string LevelToGo;
	/// <summary>
	/// Continues to the scene that LevelToGo names.
	/// </summary>
	void Start () {
		SceneManager.LoadScene(LevelToGo);
	}
}
