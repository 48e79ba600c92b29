/*
 * A spread weapon driven by PlayerControl.fireAttack. Each call made while the player is touching,
 * with _isFire false and ChangeTextCountBullet returning true, fires six bullets in a fan. It then
 * stays blocked until changIsFire clears _isFire.
 */
using UnityEngine;
using PathologicalGames;
public class FinalGunControl : MonoBehaviour {
	public Animator _ani;
	public Transform ShotPoint;
	public GameObject _bullet;
	public GameObject _effFire;
	bool _isFire=false;
	void OnEnable(){
		_ani.Play("idle",0,0);
		
		PlayerControl.Instance.fireAttack+=Fire;
		_isFire=false;
	}
	void OnDisable(){
		PlayerControl.Instance.fireAttack-=Fire;
	}
	void changIsFire(){
		_isFire=false;
	}
	void Fire(){
		if (PlayerControl.Instance._isTouch) {
						if (!_isFire) {
				if(PlayerControl.Instance.ChangeTextCountBullet()){
								_ani.Play ("attack",0,0);
								if (PlayerControl.Instance._isTouch) {
										_ani.Play ("attack",0,0);
										for (int i=0; i<6; i++) {
												// The z angle is -15 + i*7.5, so i=0 gives -15 and
												// i=5 gives 22.5. The fan is not centred on zero.
												// Each bullet has speed 18.
												PoolManager.Pools ["game"].Spawn (_bullet.name).GetComponent<BulletControll> ().Init (new Vector3 (0, 0, -15 + (i * 7.5f)), 18, ShotPoint.position);
	


										}
										AudioControl.Instance.OpenSound ("pistol");
										PoolManager.Pools ["game"].Spawn (_effFire.name).position = ShotPoint.position;

								}

									
										// This is set whenever ChangeTextCountBullet returned
										// true, even if the inner touch check failed.
										_isFire = true;
								}else{
								// When ChangeTextCountBullet returns false, no bullets are spawned
								// and _isFire stays false.
								AudioControl.Instance.OpenSound("shotgun_missfire_1");
							}
						}
				} else {
						// Releasing touch returns the gun to idle.
						_ani.Play ("idle",0,0);
				}
	}
}
