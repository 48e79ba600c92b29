/*
 * Switches from menu music to game music, then requests the Game level.
 */
using UnityEngine;

public class Loadding : MonoBehaviour {
	public void Init(){
		AudioControl.Instance.StopSound("menu");
		AudioControl.Instance.OpenSound("game");
		Application.LoadLevel("Game");
	}
}
