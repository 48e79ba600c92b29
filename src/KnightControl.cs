/*
 * A melee swing. When enabled, it plays the attack animation and a sound. Each frame it casts a
 * ray to _checkPoint against layer 12 and deals 1 damage to the enemy it hits. FinishAni switches
 * the player back to the gun at _indexGun.
 */
using UnityEngine;
using PathologicalGames;
public class KnightControl : MonoBehaviour {
	public Animator _ani;
	public Transform _checkPoint;
	void OnEnable(){
		_ani.Play("attack",0,0);
		AudioControl.Instance.OpenSound("katana");
	}
	void Update(){
		// The ray length equals the distance to _checkPoint, so only that segment is tested.
		RaycastHit2D hit= Physics2D.Raycast(transform.position,_checkPoint.position-transform.position,Vector3.Distance(transform.position,_checkPoint.position),1<<12);
		if(hit.collider!=null){
			// This runs every frame the ray touches an enemy, so one swing can hit the same enemy
			// several times.
			hit.collider.gameObject.GetComponent<EnemyControl>().hit(1);
			AudioControl.Instance.OpenSound("knife_damage");
			}
	}
	void FinishAni(){
		PlayerControl.Instance.ChangeGun(PlayerControl.Instance._indexGun);
	}
}
