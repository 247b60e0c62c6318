/*
 * Checks the progress store Baza on its own: unlocking rooms and worlds, stars kept per room, the
 * total-star label, and diamond placement and spending. Each test makes a fresh Baza through
 * NewBaza, drives it with SobaNareta, DiamantPobran and DiamantVnovcen, and reads the results
 * back.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class ProgressTests : EngineTest
{
    static Baza NewBaza()
    {
        // One frame runs after creating Baza and before any query is made.
        var baza = Make("Baza", typeof(Baza)).GetComponent<Baza>();
        Host.Frame();
        return baza;
    }

    [Fact]
    public void J01_Progress()
    {
        var baza = NewBaza();
        Assert.True(baza.DobiStanjeSveta(1) && baza.JeSobaOdklenjena(1));
        Assert.False(baza.JeSobaOdklenjena(2));
        // Finishing room 1 with 2 stars unlocks room 2.
        baza.SobaNareta(1, 2);
        Assert.True(baza.JeSobaNareta(1) && baza.JeSobaOdklenjena(2));
        Assert.Equal(2, baza.DobiZvezdice(1));
    }

    [Fact]
    public void Progress_keeps_the_best_stars_and_caps_them_at_three()
    {
        var baza = NewBaza();
        // The 7 is stored as 3, and the later 1 does not lower it.
        baza.SobaNareta(5, 7);
        baza.SobaNareta(5, 1);
        Assert.Equal(3, baza.DobiZvezdice(5));
    }

    [Fact]
    public void Progress_unlocks_worlds_at_rooms_24_and_48_and_nothing_after_72()
    {
        var baza = NewBaza();
        Assert.False(baza.DobiStanjeSveta(2));
        // Finishing room 24 opens world 2 and room 25, and room 48 opens world 3. Room 72 can
        // still be completed as the last one.
        baza.SobaNareta(24, 1);
        Assert.True(baza.DobiStanjeSveta(2) && baza.JeSobaOdklenjena(25));
        Assert.False(baza.DobiStanjeSveta(3));
        baza.SobaNareta(48, 1);
        Assert.True(baza.DobiStanjeSveta(3));
        baza.SobaNareta(72, 3);
        Assert.True(baza.JeSobaNareta(72));
    }

    [Theory]
    [InlineData(1, "3", 249.6f)]
    [InlineData(4, "12", 241.9f)]
    [InlineData(34, "102", 235.6f)]
    public void J02_TotalStars(int roomsWithThreeStars, string text, float x)
    {
        var baza = NewBaza();
        for (int room = 1; room <= roomsWithThreeStars; room++) baza.SobaNareta(room, 3);
        var total = Make("TotalStars", typeof(TextMesh), typeof(TotalStars));
        Host.Frame();
        Assert.Equal(text, total.GetComponent<TextMesh>().text);
        Assert.Equal(x, total.transform.position.x);
    }

    [Fact]
    public void J03_Diamonds()
    {
        var baza = NewBaza();
        // Of rooms 1 to 72, diamonds are placed in exactly rooms 10, 14, 31, 47, 57 and 64.
        Assert.Equal(new[] { 10, 14, 31, 47, 57, 64 }, Enumerable.Range(1, 72).Where(baza.PostavimDiamant));
        baza.DiamantPobran(10);
        Assert.False(baza.PostavimDiamant(10));
        Assert.Equal(1, baza.DobiSteviloDiamantov());
        baza.SobaNareta(6, 2);
        // Each DiamantVnovcen takes one diamond even below zero (1 − 2 = −1) and marks the room
        // done. Room 6 keeps its earned 2 stars, while room 7 gets 0.
        baza.DiamantVnovcen(6);
        baza.DiamantVnovcen(7);
        Assert.Equal(-1, baza.DobiSteviloDiamantov());
        Assert.True(baza.JeSobaNareta(6) && baza.JeSobaNareta(7));
        Assert.Equal(2, baza.DobiZvezdice(6));
        Assert.Equal(0, baza.DobiZvezdice(7));
    }
}
