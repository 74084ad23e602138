/*
 * Runs a whole scripted session through Program.Session and checks that it ends in a won level 1:
 * 60 starting coins plus a 50 reward make 110, level 2 opens, and no errors are logged.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class SessionTests : GameTest
{
	[Fact]
	public void first_session_plays_from_the_menu_to_a_win()
	{
		Program.Session();
		Assert.Equal("GamePlay", Application.loadedLevelName);
		Assert.Equal(1, PlayerPrefs.GetInt("LevelNo"));
		Assert.True(Engine.Find("win").activeSelf);
		Assert.Equal("Reward =50 Coins", Engine.Find("reward").GetComponent<Text>().text);
		Assert.Equal("Total Money =110 Coins", Engine.Find("total money").GetComponent<Text>().text);
		Assert.Equal(2, PlayerPrefs.GetInt("LevelOpen"));
		Assert.Equal("Time =3 s", Engine.Find("time").GetComponent<Text>().text);
		Assert.Empty(Engine.errors);
	}
}
