/*
 * A main-menu controller. Start resets the time scale and the play counter, and Escape quits. The
 * play handler slides obj out and the loading panel in, then calls _load.Init after the tween
 * finishes. sound toggles audio on or off.
 */
using UnityEngine;

public class MainStartControl : MonoBehaviour {
	private int countPlay=0;
	public GameObject obj;
	public GameObject Loadding;
	public Loadding _load;
	// Use this for initialization
	void Start () {
		Time.timeScale=1;
		countPlay=0;
	}
	
	// Update is called once per frame
	void Update () {
	
		if (Input.GetKeyDown(KeyCode.Escape)){
			Application.Quit();
		}
	}
	public void PlayerControl(){
				// countPlay makes the play button respond only once per scene load, so repeated
				// taps cannot start extra tweens or Init calls.
				if (countPlay == 0){
						countPlay++;
						LeanTween.move(obj, new Vector3(0,-8,0), 0.4f);
						LeanTween.move (Loadding, new Vector3 (0, -0.5f, 0), 0.4f).setEase (LeanTweenType.easeOutBack).setOnComplete (() => {
				_load.Init ();
				                     
						});


						AudioControl.Instance.OpenSound ("button");
		

				}
		}

	public void sound(){
		// Flips the shared flag, then either starts the menu music or stops all sound to match the
		// new state.
		AudioControl.Instance._enable=!AudioControl.Instance._enable;
		if(AudioControl.Instance._enable)
		{
			AudioControl.Instance.OpenSound("menu");
		}else
		{
			AudioControl.Instance.StopAllSound();	
		}
	}

	public void rate(){
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.jalnorio.crazyrun");
		}
	}
