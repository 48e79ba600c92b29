/*
 * Moves a pooled bullet along its facing by speed times deltaTime each frame; a layer-12 collider
 * within 0.3 units takes one hit and sends the bullet back to the game pool.
 */
using UnityEngine;
using PathologicalGames;
public class BulletControll : MonoBehaviour {
	float _speed;
	public void Init(Vector3 angles,float speed,Vector3 position){
		transform.eulerAngles=angles;
		transform.position=position;
		_speed=speed;
	}
	void Update(){
		transform.position+=transform.right*(_speed*Time.deltaTime);
		Collider2D hit=Physics2D.OverlapCircle(transform.position,0.3f,1<<12);
		if(hit!=null){
			hit.gameObject.GetComponent<EnemyControl>().hit(1);
			OnBecameInvisible();
		}
	}
	void OnBecameInvisible(){
		PoolManager.Pools["game"].Despawn(transform);
	}
}
