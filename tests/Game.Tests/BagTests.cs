/*
 * Checks that power cards added to and removed from a BagPower are still there when a fresh bag
 * reads them after PlayerPrefs.Reload.
 */
using UnityEngine;
using Xunit;

public class BagTests
{
	[Fact]
	public void PowerBagIsSavedAndLoadedBack()
	{
		World.Fresh();
		BagPower bag = new BagPower();
		bag.init();
		bag.addNewHero("INCREASE_SPEED_COMMON");
		bag.addNewHero("INCREASE_GOLD_RATE");
		bag.removeCardHero("INCREASE_SPEED_COMMON");

		PlayerPrefs.Reload();
		BagPower loaded = new BagPower();
		loaded.init();
		Assert.Equal(new[] { "INCREASE_GOLD_RATE" }, loaded.OWNED);
		Assert.Equal("INCREASE_GOLD_RATE", loaded.LISTOWRNED[0].code);
	}
}
