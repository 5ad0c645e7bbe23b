/*
 * Checks the Store: each gun's price and purchase, the path for too few coins, owned guns that
 * cost nothing, and that the terrain picker's Back returns to the Store only after Select.
 */
using UnityEngine;
using Xunit;

public class ShopTests : Play
{
    [Theory]
    [InlineData("M4s", "M4", "M4", 1000)]
    [InlineData("shootguns", "ShootGun", "Sgun", 1500)]
    [InlineData("M5s", "M5", "M5", 2500)]
    [InlineData("Ak47s", "Ak47", "Ak47", 3500)]
    [InlineData("snipers", "Sniper", "Sniper", 10000)]
    public void BuyingAGunChargesThePriceShown(string button, string gun, string key, int price)
    {
        // Exactly the price, so a purchase leaves 0 and one coin less would not be enough.
        PlayerPrefs.SetInt("TotalCoin", price);
        Run("Store", button);
        Assert.True(Shown(gun));
        Assert.True(Shown(gun + "panel"));
        Assert.False(Shown("Pistol"));
        Assert.Equal(price.ToString(), Text("gunsprizetext"));
        Assert.True(Shown("Lock"));
        Assert.False(Shown("Select"));
        Run("Buyguns");
        Assert.Equal(0, PlayerPrefs.GetInt("TotalCoin"));
        Assert.Equal(1, PlayerPrefs.GetInt(key));
        Assert.Equal("0", Text("Totalcointext"));
        Assert.True(Shown("Select"));
        Assert.False(Shown("Lock"));
        Assert.True(Shown("sucessfullbuy"));
        // The success panel stays through 1.5 s and is gone by 2 s.
        Run("wait 1.5");
        Assert.True(Shown("sucessfullbuy"));
        Run("wait 0.5");
        Assert.False(Shown("sucessfullbuy"));
    }

    [Fact]
    public void TooFewCoinsKeepsTheBalanceAndOffersCoins()
    {
        // One coin short of the M4's 1000.
        PlayerPrefs.SetInt("TotalCoin", 999);
        Run("Store", "M4s", "Buyguns");
        Assert.True(Shown("UnabletoBuyPanel"));
        Assert.Equal(999, PlayerPrefs.GetInt("TotalCoin"));
        Assert.Equal(0, PlayerPrefs.GetInt("M4"));
        Run("BackUnable");
        Assert.False(Shown("UnabletoBuyPanel"));
        Run("Buyguns", "buyCoin");
        Assert.True(Shown("BuyCoinPanel"));
        Assert.False(Shown("UnabletoBuyPanel"));
        Run("BackbuyCoin");
        Assert.False(Shown("BuyCoinPanel"));
    }

    [Fact]
    public void OwnedGunsShowSelectAndChargeNothing()
    {
        PlayerPrefs.SetInt("TotalCoin", 5000);
        PlayerPrefs.SetInt("M4", 1);
        Run("Store", "M4s", "Buyguns");
        Assert.True(Shown("Select"));
        Assert.False(Shown("Buybtn"));
        Assert.False(Shown("sucessfullbuy"));
        // The knife shows Select without a purchase and charges nothing, so the 5000 coins stay
        // whole.
        Run("Knifes", "Buyguns");
        Assert.True(Shown("Knife"));
        Assert.True(Shown("Select"));
        Assert.Equal(5000, PlayerPrefs.GetInt("TotalCoin"));
    }

    [Fact]
    public void TerrainPickerGoesBackToTheShopOnlyAfterSelect()
    {
        // select opens the terrain picker, whose Back then returns to the Store; a second Back,
        // from the Store, goes to the main menu.
        Run("Store", "select");
        Assert.Equal("SceneSelection", Scene);
        Run("Back");
        Assert.Equal("Store", Scene);
        Run("Back");
        Assert.Equal("MainMenu", Scene);
        // Reached from the menu's Play, the picker's Back leads to the main menu again, so the
        // Store route does not carry over.
        Run("Play", "Back");
        Assert.Equal("MainMenu", Scene);
    }
}
