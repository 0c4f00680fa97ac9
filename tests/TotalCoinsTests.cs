/*
 * Seeds the saved total at 7, then checks the shown text and the saved value after adding and
 * subtracting. A total driven below zero is expected to show and store -5, not stop at zero.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class TotalCoinsTests
{
	[Fact]
	public void ShowsTheSavedTotalAndAddsAndSubtracts()
	{
		PlayerPrefs.SetInt("TotalAmount", 7);
		new GameObject("menu").AddComponent<MainMenu>().AmountText = new GameObject("text").AddComponent<Text>();
		totalCoins coins = new GameObject("coins").AddComponent<totalCoins>();
		coins.gameObject.SendMessage("Start");
		Assert.Equal("7", MainMenu.instance.AmountText.text);

		coins.AddAmount(5);
		Assert.Equal("12", MainMenu.instance.AmountText.text);
		coins.SubtractAmount(2);
		Assert.Equal("10", MainMenu.instance.AmountText.text);
		Assert.Equal(10, PlayerPrefs.GetInt("TotalAmount"));

		coins.SubtractAmount(15);
		Assert.Equal("-5", MainMenu.instance.AmountText.text);
		Assert.Equal(-5, PlayerPrefs.GetInt("TotalAmount"));
	}
}
