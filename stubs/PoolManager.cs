// Replacement for the pool manager library.
using System.Collections.Generic;
using UnityEngine;
namespace PathologicalGames;
public static class PoolManager {
	public static Dictionary<string,SpawnPool> Pools=new();
}
public class SpawnPool {
	public List<GameObject> items=new();
	public Transform Spawn(string prefabName){
		// No free match fails here; the library instantiates another.
		GameObject g=items.Find(i=>i.name==prefabName&&!i.activeInHierarchy);
		g.SetActive(true);
		return g.transform;
	}
	public void Despawn(Transform instance){
		instance.gameObject.SetActive(false);
	}
}
