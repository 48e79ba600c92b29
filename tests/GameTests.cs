/*
 * Runs commands through Program.Run and checks each printed snapshot against a regular expression.
 * Each Job case pairs pipe-separated commands with patterns matched in step. The facts call game
 * methods directly: quitting on back, a hit after countHs is set to 1 followed by replay, and
 * ground recycling.
 */
using UnityEngine;
using Xunit;
using static Program;
public class GameTests {
	/// <summary>
	/// xUnit makes a new instance for every test, so each starts from a freshly loaded Home level.
	/// </summary>
	public GameTests(){
		Load("Home");
	}
	[Theory]
	[InlineData("play|play|frames 10|frames 10","sounds:button|sounds: |buttons:@0,-8.7/|^Game.*sounds:game music:game")]
	[InlineData("sound|play|sound|frames 20","music: |sounds: |sounds:menu music:menu")]
	[InlineData("rate","url:[^ ]")]
	[InlineData("play|frames 20|touch 1|touch 5|event changIsFire|touch 1|frames 1","||sounds:mgun.*player:attack.*bullet|^(?!.*mgun)||mgun|player:idle")]
	[InlineData("play|frames 20|weapon 1|touch 1|frames 1|event changIsFire|touch 1|event changIsFire|touch 1|event changIsFire|touch 1","|||sounds:pistol.*shells:2@0,0/0 (bullet:@0,0/0 ){6}fire|@0.35,-0.09.*@0.33,0.14||||shells:0||sounds:shotgun_missfire_1 ")]
	[InlineData("play|frames 20|enemy 1|weapon 2|frames 1|frames 1|event FinishAni","|||sounds:katana.*knife|knife_damage.*score:10.*knight:die|sounds: .*score:10|pistol")]
	[InlineData("play|frames 20|enemy 1|frames 1|event CheckDame|event BackToIdle|touch 4|invisible|enemy 1","||knight:idle@1,0/12|knight:attack|^(?!.*gameOver)|knight:idle|enemydie1.*score:10.*fire:@0,0/0 hit:@1,0/0 knight:die@1,0/13|^(?!.*knight)|knight:idle@1,0/12")]
	[InlineData("play|frames 20|enemy 0.5|frames 1|event CheckDame|home","||||time:0.*gameOver.*revive|^Home time:1.*sounds:menu,button music:menu")]
	public void Job(string commands,string shown){
		// One pattern per command, in order; an empty pattern matches any snapshot, so that step
		// only advances the game.
		string[] e=shown.Split('|');
		for(int i=0;i<e.Length;i++){
			Assert.Matches(e[i],Run(commands.Split('|')[i]));
		}
	}
	[Fact]
	public void BackQuits(){
		Run("back");
		Assert.True(Application.quit);
	}
	[Fact]
	public void GameOverPopsInWhileTimeStopsAndReplays(){
		Load("Game");
		PlayerControl.Instance.countHs=1;
		PlayerControl.Instance.hit();
		Assert.DoesNotMatch("time:1|revive",Run("frames 20"));
		Assert.Equal(1,GameObject.all.Find(g=>g.name=="panel").transform.localScale.x);
		Assert.Matches("^Game time:1(?!.*gameOver)",Run("replay"));
	}
	[Fact]
	public void GroundRecycled(){
		Load("Game");
		// Simulates the player leaving the ground trigger; ground stays, while the camera leaving
		// it removes ground from the snapshot.
		ground.SendMessage("OnTriggerExit2D",PlayerControl.Instance.GetComponent<Collider2D>());
		Assert.Contains(" ground:",Run("frames 1"));
		Assert.DoesNotContain(" ground:",Run("camera"));
	}
}
