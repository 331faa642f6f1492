/*
 * Keeps the global audio pause in step with a saved preference and the button's sprite: Start
 * restores it from PlayerPrefs, and muteButton flips it and saves the new state.
 */
using UnityEngine;
using UnityEngine.UI;

public class AudioMute : MonoBehaviour {

	private Button bmut;
	public Sprite mute, unmte;
	private string audioState;
	// Use this for initialization
	void Start () {
		bmut = GetComponent<Button> ();
		audioState = PlayerPrefs.GetString ("audiostate");

		// Only the exact stored text "false" starts muted; any other value leaves sound on.
		if (audioState != "false") {
			bmut.image.sprite = unmte;
			AudioListener.pause = false;
		} else {
			bmut.image.sprite = mute;
			AudioListener.pause = true;
		}
	}
	
	public void muteButton() {
		if (AudioListener.pause) {
			AudioListener.pause=false;
			bmut.image.sprite = unmte;
			PlayerPrefs.SetString("audiostate","true");
		} else {
			AudioListener.pause=true;
			bmut.image.sprite = mute;
			PlayerPrefs.SetString("audiostate","false");
		}
	}
}
