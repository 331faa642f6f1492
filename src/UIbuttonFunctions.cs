/*
 * Handles the pause and navigation buttons. Pause freezes time and shows the panel, and Play
 * undoes both. The rest reload this scene, load Shop or scene 0, or quit. Each plays the tap sound
 * through TapSound.Instance, so a TapSound must have awoken first.
 */
using UnityEngine;

public class UIbuttonFunctions : MonoBehaviour {
	
	public GameObject _pausePanel;
	
	void Start ()
	{
		_pausePanel.SetActive (false);
	}
	
	void Update ()
	{

	}
	
	public void Pause()
	{
		Time.timeScale = 0;
		_pausePanel.SetActive (true);
		TapSound.Instance.TapButton ();


	}
	
	public void Play()
	{
		Time.timeScale = 1;
		_pausePanel.SetActive (false);
		TapSound.Instance.TapButton ();
	}
	
	public void Retry()
	{
		Application.LoadLevel (Application.loadedLevel);
		TapSound.Instance.TapButton ();
	}
	
	public void EarnFreeCoins()
	{
		Application.LoadLevel ("Shop");
		TapSound.Instance.TapButton ();
	}
	
	public void Shop()
	{
		Application.LoadLevel ("Shop");
		TapSound.Instance.TapButton ();
	}
	
	public void Home() 
	{
		Application.LoadLevel (0);
		TapSound.Instance.TapButton ();
	}
	
	public void Exit()
	{
		Application.Quit ();
		TapSound.Instance.TapButton ();
	}
}
