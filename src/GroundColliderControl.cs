/*
 * Returns its parent segment to the "map" pool when a collider tagged MainCamera leaves this
 * trigger.
 */
using UnityEngine;
using PathologicalGames;
public class GroundColliderControl : MonoBehaviour {

	void OnTriggerExit2D(Collider2D col){
		if(col.gameObject.tag=="MainCamera"){
			if(transform.parent.gameObject.activeInHierarchy)
			PoolManager.Pools["map"].Despawn(transform.parent);
		}
	}
}
