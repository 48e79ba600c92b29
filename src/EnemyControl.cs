/*
 * Health resets to one on each enable, and any hit that brings it to zero or below invokes
 * callBackAttack.
 */
using UnityEngine;

public class EnemyControl : MonoBehaviour {
	public System.Action callBackAttack;
	int _health;
	void OnEnable(){
		_health=1;
	}
	public void hit(int damage){
		_health-=damage;
		if(_health<=0&&callBackAttack!=null){
			callBackAttack();
		}
	}
}
