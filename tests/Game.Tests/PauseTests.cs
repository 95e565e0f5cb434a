using UnityEngine;
using Xunit;

public class PauseTests
{
	[Fact]
	public void PauseStopsAndResumeRestartsAUfoSpider()
	{
		World.Fresh();
		GameSave.stepMap = 5;
		PlayerPrefs.SetInt("MAP", 5);
		Scene.Root<GameSave>();
		Scene.Root<GameAudio>();
		GameObject hero = new GameObject("P_1");
		hero.SetActive(false);
		PlayerNPC player = hero.AddComponent<PlayerNPC>();
		player.animator = hero.AddComponent<Animator>();
		GUIInGame gui = Scene.Root<GUIInGame>(g => g.playerNPC = player);

		GameObject body = new GameObject("enemy");
		body.SetActive(false);
		Enemy enemy = body.AddComponent<Enemy>();
		AI_UFO_Spider spider = Scene.Root<AI_UFO_Spider>(s =>
		{
			s.gameObject.AddComponent<AudioSource>();
			Scene.Field(typeof(AI_Zombie_Spider), "enemy").SetValue(s, enemy);
		});
		Animator look = (Animator)Scene.Field(typeof(AI_Zombie_Spider), "thisAnimator").GetValue(spider);
		Assert.Contains(spider, GameSave.ins.LIST_UFO_SPIDER);

		Engine.Run(1.5f);
		Assert.Equal("attack", look.currentState);

		gui.showSettting();
		look.currentState = null;
		Engine.Run(12f);
		Assert.Null(look.currentState);

		gui.closeSetting();
		Engine.Run(1.5f);
		Assert.Equal("attack", look.currentState);
	}
}
