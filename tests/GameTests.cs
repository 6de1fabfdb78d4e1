/*
 * Checks the shop and the fail screen from outside: each test rebuilds the scene through
 * Program.Build with its own prefs, calls ShopSystem or ShowFail directly, then reads the text the
 * labels show. Build clears the prefs and destroys the previous scene first, so counts, coins and
 * labels from an earlier test do not carry over.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The scene and the prefs are shared, so these tests stay in one class, which runs them in turn.
public class GameTests {
	/// <summary>
	/// Find sees only active objects, so a missing or hidden label ends the test with a
	/// NullReferenceException.
	/// </summary>
	static string Label(string name) {
		return GameObject.Find(name).GetComponent<Text>().text;
	}

	[Fact]
	public void ShopOpensWithCoinsAndBasePrices() {
		Program.Build("point=1200");
		Assert.Equal("1200", Label("haveMonets"));
		Assert.Equal("1000", Label("bombPrice"));
		Assert.Equal("100", Label("bomb_radiusPrice"));
	}

	[Fact]
	public void PurchasePaysAddsFiveRaisesPriceAndPlaysSounds() {
		Program.Build("point=5000");
		var output = new StringWriter();
		// Set after Build, so only the purchase's "play:" lines are captured; the console is not
		// restored afterwards.
		Console.SetOut(output);
		Program.shop.BuyItem("bomb");
		Assert.Equal("4000", Label("haveMonets"));
		Assert.Equal("5", Label("bomb"));
		Assert.Equal("2000", Label("bombPrice"));
		Assert.Equal("play: clip0\nplay: clip4\n", output.ToString());
	}

	[Theory]
	[InlineData(true, "New best score: 1200")]
	[InlineData(false, "Score: 1200")]
	public void FailScreenShowsHeadingAndScore(bool best, string shown) {
		Program.Build("Scores=1200");
		GameLogic.BestScore = best;
		Program.fail.Show();
		Assert.Equal(shown, Label("failScore"));
	}

	[Fact]
	public void PurchaseWithoutEnoughCoinsChangesNothing() {
		Program.Build("point=999");
		Program.shop.BuyItem("bomb");
		Assert.Equal("999", Label("haveMonets"));
		Assert.Equal("0", Label("bomb"));
		Assert.Equal("1000", Label("bombPrice"));
	}

	[Fact]
	public void PurchaseAtFiftyBringsTheMessage() {
		// color starts at 50, so the purchase is expected to be refused and the coins to stay at
		// 5000.
		Program.Build("point=5000", "color=50");
		Program.shop.BuyItem("color");
		Assert.Equal("5000", Label("haveMonets"));
		Assert.Equal("Shop", Label("messageTitle"));
		Assert.Equal("This item is at its maximum.", Label("messageText"));
	}

	[Fact]
	public void WhiteAndBlackPricesStayApartAfterAPurchase() {
		Program.Build("point=50000");
		Program.shop.BuyItem("white");
		Program.shop.gameObject.SendMessage("Start");
		Assert.Equal("20000", Label("whitePrice"));
		Assert.Equal("30000", Label("blackPrice"));
	}

	[Fact]
	public void RadiusAddsHundredthsAtHundredTimesItsMultiplierUpToOne() {
		Program.Build("point=600000");
		for (int i = 0; i < 100; i++) Program.shop.BuyItem("bomb_radius");
		Assert.Equal(1f, PlayerPrefs.GetFloat("r_bomb"));
		// Prices of 100, 200 … 10000 sum to 100 × 5050 = 505000, which leaves 95000 of the 600000.
		Assert.Equal("95000", Label("haveMonets"));
		Program.shop.BuyItem("bomb_radius");
		Assert.Equal(1f, PlayerPrefs.GetFloat("r_bomb"));
		Assert.Equal("95000", Label("haveMonets"));
		Assert.Equal("This item is at its maximum.", Label("messageText"));
	}
}
