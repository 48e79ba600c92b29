/*
 * A single-shot automatic weapon subscribed to fireAttack. Each call made while touching, with
 * _isFire false, spawns one bullet at speed 15 with zero rotation, plays a sound and adds a muzzle
 * effect. _isFire then blocks shots until changIsFire clears it.
 */
using UnityEngine;
using PathologicalGames;
public class LucControl : MonoBehaviour {
	public Animator _ani;
	public Transform ShotPoint;
	public GameObject _bullet;
	public GameObject _effFire;
	bool _isFire=false;
	void changIsFire(){
		_isFire=false;
	}
	void OnEnable(){
		PlayerControl.Instance.fireAttack+=Fire;
		_isFire=false;
	}
	void OnDisable(){
		PlayerControl.Instance.fireAttack-=Fire;
	}
	void Fire(){
		if (PlayerControl.Instance._isTouch) {
				if (!_isFire) {
						_ani.Play ("attack",0,0);
						PoolManager.Pools["game"].Spawn(_bullet.name).GetComponent<BulletControll>().Init(Vector3.zero,15,ShotPoint.position);

						AudioControl.Instance.OpenSound("mgun");
						Transform o=PoolManager.Pools["game"].Spawn(_effFire.name);
						// Random.Range with int arguments excludes the maximum, so the tilt is one
						// of -3 to 2 degrees.
						o.eulerAngles=new Vector3(0,0,Random.Range(-3,3));
						o.position=ShotPoint.position;
						_isFire=true;
				}
		} else {
		_ani.Play("idle",0,0);
		}
	}
}
