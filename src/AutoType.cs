/*
 * Reveals the text already in a UI Text one character at a time: Start copies and clears it, then
 * a coroutine appends each letter, plays the optional sound and waits letterPause seconds.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class AutoType : MonoBehaviour {
		public AudioSource sound;
	 
		public float letterPause = 0.1f;	
		private string message;
		public Text textBox;
		void Start() {
			sound=GetComponent<AudioSource>();
				message = textBox.text;
				textBox.text = "";
				StartCoroutine(TypeText ());
		}

		IEnumerator TypeText () {
				foreach (char letter in message.ToCharArray()) {
						textBox.text += letter;
					if(sound) {
						sound.Play();
					}
						yield return new WaitForSeconds (letterPause);
				}
		}
}
