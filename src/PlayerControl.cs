/*
 * Reached through the static Instance set in Awake, it records each frame whether the mouse button
 * is held before invoking fireAttack, and manages bullets, score, game over and gun choice.
 */
using UnityEngine;

public class PlayerControl : MonoBehaviour {
	public static PlayerControl Instance;
	public System.Action fireAttack;
	public bool _isTouch;
	public int _indexGun,countHs,_countBullet;
	int _score;
	public GameObject[] _guns;
	public GameObject _gameOver;
	public TextMesh _textScore,_textBullet;
	void Awake(){
		Instance=this;
	}
	void Update(){
		_isTouch=Input.GetMouseButton(0);
		if(fireAttack!=null)fireAttack();
	}
	/// <summary>
	/// Returns false and changes nothing once bullets reach zero, so the count never goes negative.
	/// </summary>
	public bool ChangeTextCountBullet(){
		if(_countBullet>0){
			_countBullet--;
			_textBullet.text=_countBullet.ToString();
			return true;
		}
		return false;
	}
	public void ChangeScore(int score){
		_score+=score;
		_textScore.text=_score.ToString();
	}
	public void hit(){
		Time.timeScale=0;
		_gameOver.SetActive(true);
	}
	public void ChangeGun(int index){
		for(int i=0;i<_guns.Length;i++){
			_guns[i].SetActive(i==index);
		}
	}
}
