// Replacement for the LeanTween library (eases out-back).
using System.Collections.Generic;
using UnityEngine;
public enum LeanTweenType {easeOutBack}
public class LTDescr {
	public System.Action<Vector3> set;
	public Vector3 from,to;
	public float time,duration;
	bool ignoreTimeScale;
	System.Action onComplete;
	public LTDescr(){
		LeanTween.tweens.Add(this);
	}
	/// <summary>
	/// Ignores the ease type; every tween here eases out-back, whereas LeanTween uses the type
	/// given.
	/// </summary>
	public LTDescr setEase(LeanTweenType type)=>this;
	public LTDescr setIgnoreTimeScale(bool ignore){ignoreTimeScale=ignore;return this;}
	public LTDescr setOnComplete(System.Action action){onComplete=action;return this;}
	public bool update(){
		time+=ignoreTimeScale?Time.unscaledDeltaTime:Time.deltaTime;
		float t=System.Math.Min(time/duration,1)-1;
		set(from+(to-from)*(1+2.70158f*t*t*t+1.70158f*t*t));
		if(t==0)onComplete?.Invoke();
		return t==0;
	}
}
public static class LeanTween {
	public static List<LTDescr> tweens=new();
	public static LTDescr move(GameObject obj,Vector3 to,float time)=>new LTDescr{set=v=>obj.transform.position=v,from=obj.transform.position,to=to,duration=time};
	public static LTDescr scale(GameObject obj,Vector3 to,float time)=>new LTDescr{set=v=>obj.transform.localScale=v,from=obj.transform.localScale,to=to,duration=time};
	public static void update()=>tweens.RemoveAll(d=>d.update());
}
