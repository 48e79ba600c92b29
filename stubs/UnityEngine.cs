// Stand-in for the Unity engine.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
namespace UnityEngine;
public record struct Vector3(float x,float y,float z){
	public static Vector3 zero;
	public static Vector3 operator+(Vector3 a,Vector3 b)=>new(a.x+b.x,a.y+b.y,a.z+b.z);
	public static Vector3 operator-(Vector3 a,Vector3 b)=>a+b*-1;
	public static Vector3 operator*(Vector3 a,float d)=>new(a.x*d,a.y*d,a.z*d);
	/// <summary>
	/// Ignores z, unlike Unity's Vector3.Distance, which measures in all three axes.
	/// </summary>
	public static float Distance(Vector3 a,Vector3 b)=>MathF.Sqrt((a.x-b.x)*(a.x-b.x)+(a.y-b.y)*(a.y-b.y));
}
public class GameObject {
	public static List<GameObject> all=new();
	public string name,tag;
	public int layer;
	public bool activeInHierarchy;
	public Transform transform;
	List<Component> components=new();
	public GameObject(){
		transform=AddComponent<Transform>();
		all.Add(this);
	}
	public T AddComponent<T>() where T:Component,new(){
		T c=new(){gameObject=this};
		components.Add(c);
		return c;
	}
	public T GetComponent<T>()=>components.OfType<T>().FirstOrDefault();
	public void SetActive(bool value){
		if(activeInHierarchy!=value){
			activeInHierarchy=value;
			SendMessage(value?"OnEnable":"OnDisable");
		}
	}
	public void SendMessage(string methodName,object value=null){
		foreach(Component c in components){
			c.GetType().GetMethod(methodName,BindingFlags.Instance|BindingFlags.Public|BindingFlags.NonPublic)?.Invoke(c,value==null?null:new[]{value});
		}
	}
}
public class Component {
	public GameObject gameObject;
	public Transform transform=>gameObject.transform;
	public T GetComponent<T>()=>gameObject.GetComponent<T>();
}
public class MonoBehaviour:Component {}
public class Transform:Component {
	public Vector3 position,eulerAngles,localScale;
	public Transform parent;
	public Vector3 right=>new(MathF.Cos(eulerAngles.z/57.29578f),MathF.Sin(eulerAngles.z/57.29578f),0);
}
public class Animator:Component {
	public string state="idle";
	/// <summary>
	/// Records the state name at once; layer and normalizedTime are ignored, unlike Unity.
	/// </summary>
	public void Play(string stateName,int layer,float normalizedTime)=>state=stateName;
}
public class AudioSource:Component {
	public static List<string> played=new();
	public bool isPlaying;
	public void Play(){
		isPlaying=true;
		played.Add(gameObject.name);
	}
	public void Stop()=>isPlaying=false;
}
public class TextMesh:Component {
	public string text;
}
public class Collider2D:Component {}
public struct RaycastHit2D {
	public Collider2D collider;
}
public static class Physics2D {
	public static Collider2D OverlapCircle(Vector3 point,float radius,int layerMask)=>GameObject.all.Find(g=>g.activeInHierarchy&&(1<<g.layer&layerMask)!=0&&Vector3.Distance(g.transform.position,point)<=radius)?.GetComponent<Collider2D>();
	public static RaycastHit2D Raycast(Vector3 origin,Vector3 direction,float distance,int layerMask)=>new(){collider=Enumerable.Range(0,(int)(distance*10)+1).Select(i=>OverlapCircle(origin+direction*(i/10f/Vector3.Distance(direction,Vector3.zero)),0.1f,layerMask)).FirstOrDefault(c=>c!=null)};
}
public static class LayerMask {
	public static int NameToLayer(string layerName)=>layerName=="Player"?10:layerName=="Enemy"?12:13;
}
public static class Time {
	/// <summary>
	/// Every frame lasts a fixed 0.02 seconds here, unlike Unity's measured frame time.
	/// </summary>
	public static float timeScale=1,unscaledDeltaTime=0.02f;
	public static float deltaTime=>unscaledDeltaTime*timeScale;
}
public enum KeyCode {Escape}
public static class Input {
	public static bool escapeDown,touching;
	/// <summary>
	/// Ignores which key is asked for, unlike Unity.
	/// </summary>
	public static bool GetKeyDown(KeyCode key)=>escapeDown;
	/// <summary>
	/// Ignores the button number, unlike Unity.
	/// </summary>
	public static bool GetMouseButton(int button)=>touching;
}
public static class Application {
	public static string loadedLevelName,levelToLoad,url;
	public static bool quit;
	public static void LoadLevel(string name)=>levelToLoad=name;
	public static void OpenURL(string address)=>url=address;
	public static void Quit()=>quit=true;
}
public static class Random {
	public static int Range(int min,int max)=>System.Random.Shared.Next(min,max);
}
