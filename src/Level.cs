/*
 * Sets up a round's stored settings when the scene starts, using PlayerPrefs as state shared with
 * other scripts. It resets "Blood" to full, reads the stored "Level" and writes that level's
 * "Time" and "Target". Each of the thirty branches, for levels 1 to 30, writes the same pair: 240
 * and 11.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Has no fields and only the Start callback, so the settings are written once, when Unity first
/// enables the component in a loaded scene.
/// </summary>
public class Level : MonoBehaviour {
	// Use this for initialization
	void Start () {
		// Blood 풀 피상태로 초기화...
		PlayerPrefs.SetFloat("Blood", 1.0F);
		// "Level" is read again for each comparison. PlayerPrefs.GetInt returns 0 for a missing
		// key, so an unset level, or any level outside 1 to 30, matches no branch. In that case
		// "Time" and "Target" keep their earlier stored values, or stay absent.
		if (PlayerPrefs.GetInt("Level") == 1) {
			// Example: with "Level" stored as 7, the chain falls through to the seventh branch and
			// stores Time 240 and Target 11. To tune one level, edit only its own branch, since
			// the values are not shared.
			PlayerPrefs.SetInt("Time", 240);
			PlayerPrefs.SetInt("Target", 11);
		} else if(PlayerPrefs.GetInt("Level") == 2) {
			PlayerPrefs.SetInt("Time", 240);
			PlayerPrefs.SetInt("Target", 11);
		} else if(PlayerPrefs.GetInt("Level") == 3) {
			PlayerPrefs.SetInt("Time", 240);
			PlayerPrefs.SetInt("Target", 11);
		} else if(PlayerPrefs.GetInt("Level") == 4) {
			PlayerPrefs.SetInt("Time", 240);
			PlayerPrefs.SetInt("Target", 11);
		} else if(PlayerPrefs.GetInt("Level") == 5) {
			PlayerPrefs.SetInt("Time", 240);
			PlayerPrefs.SetInt("Target", 11);
		} else if(PlayerPrefs.GetInt("Level") == 6) {
			PlayerPrefs.SetInt("Time", 240);
			PlayerPrefs.SetInt("Target", 11);
		} else if(PlayerPrefs.GetInt("Level") == 7) {
			PlayerPrefs.SetInt("Time", 240);
			PlayerPrefs.SetInt("Target", 11);
		} else if(PlayerPrefs.GetInt("Level") == 8) {
			PlayerPrefs.SetInt("Time", 240);
			PlayerPrefs.SetInt("Target", 11);
		} else if(PlayerPrefs.GetInt("Level") == 9) {
			PlayerPrefs.SetInt("Time", 240);
			PlayerPrefs.SetInt("Target", 11);
		} else if(PlayerPrefs.GetInt("Level") == 10) {
			PlayerPrefs.SetInt("Time", 240);
			PlayerPrefs.SetInt("Target", 11);
		} else if(PlayerPrefs.GetInt("Level") == 11) {
			PlayerPrefs.SetInt("Time", 240);
			PlayerPrefs.SetInt("Target", 11);
		} else if(PlayerPrefs.GetInt("Level") == 12) {
			PlayerPrefs.SetInt("Time", 240);
			PlayerPrefs.SetInt("Target", 11);
		} else if(PlayerPrefs.GetInt("Level") == 13) {
			PlayerPrefs.SetInt("Time", 240);
			PlayerPrefs.SetInt("Target", 11);
		} else if(PlayerPrefs.GetInt("Level") == 14) {
			PlayerPrefs.SetInt("Time", 240);
			PlayerPrefs.SetInt("Target", 11);
		} else if(PlayerPrefs.GetInt("Level") == 15) {
			PlayerPrefs.SetInt("Time", 240);
			PlayerPrefs.SetInt("Target", 11);
		} else if(PlayerPrefs.GetInt("Level") == 16) {
			PlayerPrefs.SetInt("Time", 240);
			PlayerPrefs.SetInt("Target", 11);
		} else if(PlayerPrefs.GetInt("Level") == 17) {
			PlayerPrefs.SetInt("Time", 240);
			PlayerPrefs.SetInt("Target", 11);
		} else if(PlayerPrefs.GetInt("Level") == 18) {
			PlayerPrefs.SetInt("Time", 240);
			PlayerPrefs.SetInt("Target", 11);
		} else if(PlayerPrefs.GetInt("Level") == 19) {
			PlayerPrefs.SetInt("Time", 240);
			PlayerPrefs.SetInt("Target", 11);
		} else if(PlayerPrefs.GetInt("Level") == 20) {
			PlayerPrefs.SetInt("Time", 240);
			PlayerPrefs.SetInt("Target", 11);
		} else if(PlayerPrefs.GetInt("Level") == 21) {
			PlayerPrefs.SetInt("Time", 240);
			PlayerPrefs.SetInt("Target", 11);
		} else if(PlayerPrefs.GetInt("Level") == 22) {
			PlayerPrefs.SetInt("Time", 240);
			PlayerPrefs.SetInt("Target", 11);
		} else if(PlayerPrefs.GetInt("Level") == 23) {
			PlayerPrefs.SetInt("Time", 240);
			PlayerPrefs.SetInt("Target", 11);
		} else if(PlayerPrefs.GetInt("Level") == 24) {
			PlayerPrefs.SetInt("Time", 240);
			PlayerPrefs.SetInt("Target", 11);
		} else if(PlayerPrefs.GetInt("Level") == 25) {
			PlayerPrefs.SetInt("Time", 240);
			PlayerPrefs.SetInt("Target", 11);
		} else if(PlayerPrefs.GetInt("Level") == 26) {
			PlayerPrefs.SetInt("Time", 240);
			PlayerPrefs.SetInt("Target", 11);
		} else if(PlayerPrefs.GetInt("Level") == 27) {
			PlayerPrefs.SetInt("Time", 240);
			PlayerPrefs.SetInt("Target", 11);
		} else if(PlayerPrefs.GetInt("Level") == 28) {
			PlayerPrefs.SetInt("Time", 240);
			PlayerPrefs.SetInt("Target", 11);
		} else if(PlayerPrefs.GetInt("Level") == 29) {
			PlayerPrefs.SetInt("Time", 240);
			PlayerPrefs.SetInt("Target", 11);
		} else if(PlayerPrefs.GetInt("Level") == 30) {
			// This is the last branch, so stored levels above 30 leave "Time" and "Target" as they
			// were. Only "Blood" is reset for them.
			PlayerPrefs.SetInt("Time", 240);
			PlayerPrefs.SetInt("Target", 11);
		}
	}
}
