/*
 * A game-over panel. When enabled, it shows hsbuuton only if countHs is zero and grows Obj from
 * zero to full scale. Both buttons reload a scene and set Time.timeScale back to 1.
 */
using UnityEngine;

public class GOControl : MonoBehaviour {
	public GameObject Obj;
	public GameObject hsbuuton;
	void OnEnable(){
		if(PlayerControl.Instance.countHs==0){
			hsbuuton.SetActive(true);
		}else{
			hsbuuton.SetActive(false);
		}
		Obj.transform.localScale=Vector3.zero;
		// Ignoring time scale lets the pop-in play while Time.timeScale is not 1.
		LeanTween.scale(Obj,new Vector3(1,1,1),0.4f).setEase(LeanTweenType.easeOutBack).setIgnoreTimeScale(true);
	}
	public void Home(){
		Application.LoadLevel("Home");
		AudioControl.Instance.StopSound("game");
		AudioControl.Instance.OpenSound("menu");
		Time.timeScale=1;
		AudioControl.Instance.OpenSound("button");
	}
	public void rReplay(){
		// Reloads whichever scene is currently loaded.
		Application.LoadLevel(Application.loadedLevelName);
		Time.timeScale=1;
		AudioControl.Instance.OpenSound("button");
	}

}
