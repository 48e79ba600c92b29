/*
 * An enemy knight that attacks when a collider on layer 10 comes within 1.2 units and dies when
 * its EnemyControl raises callBackAttack. OnEnable resets its animation, layer and flags for reuse
 * from the "game" pool, and subscribes hit. Attack, CheckDame and BackToIdle are not called in
 * this file.
 */
using UnityEngine;
using PathologicalGames;
public class EnemyKnightControl : MonoBehaviour {
	public Animator _ani;
	public EnemyControl _enemy;
	public GameObject EffHit;
	bool _isattack=false;
	bool _isdie=false;
	void OnEnable(){
		_enemy.callBackAttack+=hit;
		_ani.Play("idle",0,0);
		gameObject.layer=LayerMask.NameToLayer("Enemy");
		_isattack=false;
	_isdie=false;
	}
	void OnDisable(){
		_enemy.callBackAttack-=hit;
	}
	void hit(){
		_ani.Play("die",0,0);
		// Unsubscribing here means a second callback cannot replay the death or award another 10
		// points. Removing the handler again in OnDisable does nothing.
		_enemy.callBackAttack-=hit;
		PoolManager.Pools["game"].Spawn(EffHit.name).position=transform.position;
		gameObject.layer=LayerMask.NameToLayer("nothing");
		_isdie=true;
		PlayerControl.Instance.ChangeScore(10);
		AudioControl.Instance.OpenSound("enemydie1");
	}
	void Attack(){
		_ani.Play("attack",0,0);
		_isattack=true;
	}
	void CheckDame(){
		// The damage radius of 0.8 is smaller than the 1.2 detection radius, so the player must be
		// closer when this check runs than when the attack started.
		Collider2D hit=Physics2D.OverlapCircle(transform.position,0.8f,1<<10);
		if(hit!=null){
		PlayerControl.Instance.hit();
		}
	}
	void BackToIdle(){
		_isattack=false;
		_ani.Play("idle",0,0);
	}
	void Update () {
		if(!_isdie){
			Collider2D hit=Physics2D.OverlapCircle(transform.position,1.2f,1<<10);
			// _isattack stays true until BackToIdle runs, so the attack animation is not restarted
			// every frame.
			if(hit!=null&&!_isattack){
				Attack();
			}
		}
	}
	void despawm() {
		// The instance is despawned only while it is active in the hierarchy.
		if(gameObject.activeInHierarchy)
		PoolManager.Pools["game"].Despawn(transform);
	}
	void OnBecameInvisible(){
		despawm();
	}
}
