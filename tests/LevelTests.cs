using UnityEngine;
using Xunit;

public class LevelTests : GameTest
{
	[Fact]
	public void Timer_counts_the_level_time_down_to_game_over()
	{
		main_menu.levelNo = 3;
		var timer = Engine.Build<Timer1>();
		Frame();
		Assert.Equal("65", timer.time.text);
		Engine.Run(64.5f);
		Assert.False(timer.game_over.activeSelf);
		Frame();
		Assert.True(timer.game_over.activeSelf);
		Assert.Equal(0, Time.timeScale);
		Engine.Run(1);
		Assert.Equal("00", timer.time.text);
	}
}
