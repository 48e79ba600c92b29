// Plays the engine's part: builds the levels and runs frames on typed commands.
using System.Linq;
using UnityEngine;
using PathologicalGames;
/// <summary>
/// Drives the game from text: each input line is one command, and Run answers with a one-line
/// snapshot of the scene.
/// </summary>
public static class Program {
	static SpawnPool game;
	static Collider2D cameraCollider;
	public static GameObject ground;
	public static void Main(){
		Load("Home");
		// Stops once a handler calls Application.Quit or input ends.
		for(string line;!Application.quit&&(line=System.Console.ReadLine())!=null;)System.Console.WriteLine(Run(line));
	}
	/// <summary>
	/// Sets activeInHierarchy directly, so no OnEnable is sent here; the GameObject constructor
	/// already adds the object to GameObject.all.
	/// </summary>
	static GameObject Make(string name,bool active=false,SpawnPool pool=null){
		GameObject g=new GameObject{name=name,activeInHierarchy=active};
		pool?.items.Add(g);
		return g;
	}
	public static void Load(string level=null){
		// With no argument, applies a level change requested through Application.LoadLevel since
		// the last call, if there is one.
		level??=Application.levelToLoad;
		Application.levelToLoad=null;
		if(level==null)return;
		Application.loadedLevelName=level;
		// AudioControl survives this clear only through its static Instance, so the Home branch
		// builds the sound objects once.
		GameObject.all.Clear();
		if(level=="Home"){
			if(AudioControl.Instance==null){
				Make("audio",true).AddComponent<AudioControl>()._sounds="menu game button mgun pistol shotgun_missfire_1 katana knife_damage enemydie1".Split().Select(n=>Make(n).AddComponent<AudioSource>()).ToArray();
			}
			MainStartControl menu=Make("home",true).AddComponent<MainStartControl>();
			menu.obj=Make("buttons",true);
			menu.Loadding=Make("loading",true);
			menu._load=menu.Loadding.AddComponent<Loadding>();
		}else{
			GameObject p=Make("player",true);
			p.layer=10;
			p.AddComponent<Collider2D>();
			PlayerControl pc=p.AddComponent<PlayerControl>();
			pc._textScore=Make("score",true).AddComponent<TextMesh>();
			pc._textScore.text="0";
			pc._textBullet=Make("shells",true).AddComponent<TextMesh>();
			pc._textBullet.text="3";
			pc._countBullet=3;
			game=PoolManager.Pools["game"]=new();
			// i/100 names items 0-99 bullet (the only ones given BulletControll), 100-199 fire and
			// 200-299 hit; the weapons below take items 0, 100 and 200 as templates.
			for(int i=0;i<300;i++){
				GameObject o=Make("bullet fire hit".Split()[i/100],false,game);
				if(i<100)o.AddComponent<BulletControll>();
			}
			for(int i=0;i<10;i++){
				GameObject e=Make("knight",false,game);
				e.AddComponent<Collider2D>();
				EnemyKnightControl k=e.AddComponent<EnemyKnightControl>();
				k._ani=e.AddComponent<Animator>();
				k._enemy=e.AddComponent<EnemyControl>();
				k.EffHit=game.items[200];
			}
			LucControl luc=Make("pistol",true).AddComponent<LucControl>();
			FinalGunControl gun=Make("shotgun").AddComponent<FinalGunControl>();
			KnightControl knife=Make("knife").AddComponent<KnightControl>();
			luc._ani=gun._ani=knife._ani=p.AddComponent<Animator>();
			luc.ShotPoint=gun.ShotPoint=p.transform;
			luc._bullet=gun._bullet=game.items[0];
			luc._effFire=gun._effFire=game.items[100];
			knife._checkPoint=Make("checkPoint").transform;
			knife._checkPoint.position=new Vector3(1.5f,0,0);
			pc._guns=new[]{luc.gameObject,gun.gameObject,knife.gameObject};
			GameObject cam=Make("camera",true);
			cam.tag="MainCamera";
			cameraCollider=cam.AddComponent<Collider2D>();
			ground=Make("groundCollider");
			ground.transform.parent=Make("ground",true,PoolManager.Pools["map"]=new()).transform;
			ground.AddComponent<GroundColliderControl>();
			GOControl over=Make("gameOver").AddComponent<GOControl>();
			over.Obj=Make("panel");
			over.hsbuuton=Make("revive");
			pc._gameOver=over.gameObject;
		}
		// Only objects active now receive these, in Unity's start order; pooled objects get
		// OnEnable when spawned.
		foreach(string m in new[]{"Awake","OnEnable","Start"})Send(m);
	}
	static void Send(string methodName,object value=null){
		// ToList fixes the set first: an object spawned during this pass gets no message until the
		// next Send, and one despawned during it still gets its message.
		GameObject.all.Where(g=>g.activeInHierarchy).ToList().ForEach(g=>g.SendMessage(methodName,value));
	}
	public static string Run(string line){
		AudioSource.played.Clear();
		// The appended " 1" gives a bare command n=1, while "frames 10" still reads 10; a word
		// such as an event name leaves n at 0.
		string[] w=(line+" 1").Split();
		int.TryParse(w[1],out int n);
		Input.escapeDown=w[0]=="back";
		Input.touching=w[0]=="touch";
		switch(w[0]){
			case "back":
			case "touch":
			case "frames":
				for(int i=0;i<n;i++){
					Send("Update");
					LeanTween.update();
					// Loading after each frame switches level as soon as a frame requests it.
					Load();
				}
				break;
			case "enemy":game.Spawn("knight").position=new Vector3(float.Parse(w[1]),0,0);break;
			case "camera":ground.SendMessage("OnTriggerExit2D",cameraCollider);break;
			// weapon passes its number as the message argument; other commands send none.
			default:Send(w[0] switch{"play"=>"PlayerControl","home"=>"Home","replay"=>"rReplay","weapon"=>"ChangeGun","event"=>w[1],"invisible"=>"OnBecameInvisible",_=>w[0]},w[0]=="weapon"?n:null);break;
		}
		Load();
		// sounds lists every Play call during this command; music lists which of the first two
		// sources are still playing.
		string s=$"{Application.loadedLevelName} time:{Time.timeScale} url:{Application.url} sounds:{string.Join(",",AudioSource.played)} music:{string.Join(",",AudioControl.Instance._sounds.Take(2).Where(a=>a.isPlaying).Select(a=>a.gameObject.name))}";
		foreach(GameObject g in GameObject.all.Where(g=>g.activeInHierarchy))s+=$" {g.name}:{g.GetComponent<Animator>()?.state}{g.GetComponent<TextMesh>()?.text}@{g.transform.position.x:0.##},{g.transform.position.y:0.##}/{g.layer}";
		return s;
	}
}
