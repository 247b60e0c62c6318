/*
 * Exercises the pickup scripts for stars, the diamond, the key, the last-level lever and stars,
 * and the Brki growth counter. Each test sends the trigger messages that physics would send and
 * then checks counters, sounds, animations and collider state. A test starts from PlayLevel, whose
 * returned object has fields such as pobraneZvezdice, mrtev and dovoljenjeSmrti that are read and
 * set directly, or from DiamondScene. Every test runs Host.Frame() after making scripted objects
 * and before it messages them.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class PickupTests : EngineTest
{
    [Fact]
    public void J32_Stars()
    {
        var globalne = PlayLevel(5);
        var star = Obj("Zvezdica");
        // The same star is triggered twice on purpose: pobraneZvezdice must stay at 1, and the
        // disabled collider below shows the star can be taken only once.
        star.SendMessage("OnTriggerStay", Obj("Glava").collider);
        star.SendMessage("OnTriggerStay", Obj("Glava").collider);
        Assert.Equal(1, globalne.pobraneZvezdice);
        Assert.True(Sound(3).isPlaying && Obj("Brki").animation.IsPlaying("brki12"));
        Assert.False(star.collider.enabled);

        // A freshly made star needs a frame before its trigger. A Klobuk collider still collects
        // it, which raises the total to 2 and switches Brki to brki23.
        var second = Make("Zvezdica2", typeof(Zvezdica), typeof(SphereCollider), typeof(Animation));
        Host.Frame();
        second.SendMessage("OnTriggerStay", Make("Klobuk", typeof(BoxCollider)).collider);
        Assert.Equal(2, globalne.pobraneZvezdice);
        Assert.True(Obj("Brki").animation.IsPlaying("brki23"));
    }

    [Theory]
    [InlineData(true, true)]
    [InlineData(false, false)]
    public void A_star_is_not_taken_by_a_dead_player_or_while_death_is_barred(bool dead, bool deathAllowed)
    {
        var globalne = PlayLevel(5);
        globalne.mrtev = dead;
        globalne.dovoljenjeSmrti = deathAllowed;
        Obj("Zvezdica").SendMessage("OnTriggerStay", Obj("Glava").collider);
        Assert.Equal(0, globalne.pobraneZvezdice);
    }

    /// <summary>
    /// Builds the scene, adds both glow renderers, the diamond and the hint with its child flare,
    /// then runs one frame and returns the diamond.
    /// </summary>
    static GameObject DiamondScene(int scene)
    {
        Level.Build(scene);
        Make("SijDiamanta", typeof(Renderer));
        Make("SijDiamanta2", typeof(Renderer));
        var diamond = Make("Diamant", typeof(Diamant), typeof(BoxCollider), typeof(Animation));
        // NavodiloFlare is parented to NavodiloDiamant, and the theory below expects both
        // renderers to be hidden together.
        Host.Make("NavodiloFlare", Make("NavodiloDiamant", typeof(NavodiloDiamant), typeof(Renderer)).transform, typeof(Renderer));
        Host.Frame();
        return diamond;
    }

    [Fact]
    public void J33_Diamond()
    {
        var diamond = DiamondScene(12);
        Assert.True(diamond.activeSelf && Obj("NavodiloDiamant").renderer.enabled);
        Assert.Equal(1f, Obj("SijDiamanta").transform.localPosition.z);
        diamond.SendMessage("OnTriggerEnter", Obj("Glava").collider);
        // A second touch by another collider must not collect again, so both diamond counts below
        // stay at 1.
        diamond.SendMessage("OnTriggerEnter", Make("Klobuk", typeof(BoxCollider)).collider);
        var baza = Script<Baza>("Baza");
        Assert.Equal(1, baza.DobiSteviloDiamantov());
        Assert.Equal(1, Script<GlobalneSpremenljivke>("GlobalneSpremenljivke").steviloDiamantov);
        // The asserts here and the DIAMANT10 preference in the next test pair scene 12 with
        // diamond room 10. Once taken, that room no longer places a diamond and the collider is
        // off.
        Assert.False(baza.PostavimDiamant(10) || diamond.collider.enabled);
        Assert.True(diamond.animation.IsPlaying("pobranDiamant") && Sound(15).isPlaying);
        // Unici hides both glow renderers.
        diamond.SendMessage("Unici");
        Assert.False(Obj("SijDiamanta").renderer.enabled || Obj("SijDiamanta2").renderer.enabled);
    }

    [Theory]
    [InlineData(5, false)]
    [InlineData(12, true)]
    public void The_diamond_is_there_only_in_its_room_until_taken(int scene, bool taken)
    {
        if (taken) PlayerPrefs.SetInt("DIAMANT10", 1);
        var diamond = DiamondScene(scene);
        Assert.False(diamond.activeSelf || Obj("NavodiloDiamant").renderer.enabled || Obj("NavodiloFlare").renderer.enabled);
    }

    [Fact]
    public void J34_Key()
    {
        var globalne = PlayLevel(5);
        Make("SijDiamanta", typeof(Renderer));
        Make("SijDiamanta2", typeof(Renderer));
        var door = Make("Duri", typeof(Animation));
        var key = Make("Kljuc", typeof(Kljuc), typeof(BoxCollider), typeof(Animation));
        Host.Frame();
        // While mrtev is true the key does nothing, so the door animation stays idle. The same
        // trigger works once mrtev is cleared.
        globalne.mrtev = true;
        key.SendMessage("OnTriggerEnter", Obj("Glava").collider);
        Assert.False(door.animation.isPlaying);
        globalne.mrtev = false;
        key.SendMessage("OnTriggerEnter", Obj("Glava").collider);
        Assert.True(Sound(14).isPlaying && Sound(12).isPlaying && door.animation.IsPlaying("odpriDuri"));
        Assert.False(key.collider.enabled);
        key.SendMessage("Unici");
        Assert.False(Obj("SijDiamanta").renderer.enabled || Obj("SijDiamanta2").renderer.enabled);
    }

    [Fact]
    public void J49_LastLevel()
    {
        var globalne = PlayLevel(74);
        var hints = new[] { Make("Navodilo1", typeof(Renderer), typeof(Animation)), Make("Navodilo2", typeof(Renderer), typeof(Animation)) };
        foreach (var h in hints) h.renderer.enabled = false;
        var lever = Make("StikaloZadniLevel", typeof(StikaloZadniLevel), typeof(BoxCollider), typeof(Renderer));
        // All fifteen stars share one name, so each is reached through the array rather than
        // through Obj.
        var stars = Enumerable.Range(1, 15).Select(i => Make("ZvezdicaZadniLevel", typeof(ZvezdicaZadniLevel), typeof(SphereCollider), typeof(Animation))).ToArray();
        Host.Frame();
        // NogePodaljsek on the lever marks room 72 done with 3 stars, clears dovoljenjeHoje, shows
        // both hints with koncnaAnimacija on the first, and shifts the lever texture offset to
        // 0.5.
        lever.SendMessage("OnTriggerEnter", Obj("NogePodaljsek").collider);
        var baza = Script<Baza>("Baza");
        Assert.True(baza.JeSobaNareta(72));
        Assert.Equal(3, baza.DobiZvezdice(72));
        Assert.False(globalne.dovoljenjeHoje);
        Assert.True(hints.All(h => h.renderer.enabled) && hints[0].animation.IsPlaying("koncnaAnimacija"));
        Assert.Equal(0.5f, lever.renderer.material.mainTextureOffset.x);

        var moustache = Obj("Brki");
        var hat = Make("Klobuk", typeof(BoxCollider)).collider;
        // Pairs of star count and extra sound index. For example, the 2nd star also plays sound 6
        // and the 5th plays sound 11, while counts not listed must play none of 4, 6 or 11.
        var milestones = new[] { (2, 6), (5, 11), (7, 4), (10, 6), (13, 4), (15, 11) };
        for (int count = 1; count <= 15; count++)
        {
            // Sounds and growth speed are reset before each star so the asserts see only what this
            // pickup started. Going from speed 0 back to 1 shows each star restarts BrkiRastejo.
            foreach (int s in new[] { 4, 6, 11 }) Sound(s).Stop();
            moustache.animation["BrkiRastejo"].speed = 0;
            stars[count - 1].SendMessage("OnTriggerEnter", Obj("Glava").collider);
            // A repeat trigger from the hat must not count, so the total always equals the loop
            // index.
            stars[count - 1].SendMessage("OnTriggerEnter", hat);
            Assert.Equal(count, moustache.GetComponent<Brki>().pobraneZvezdice);
            Assert.Equal(1f, moustache.animation["BrkiRastejo"].speed);
            var extra = new[] { 4, 6, 11 }.Where(s => Sound(s).isPlaying);
            // Where keeps the order 4, 6, 11, and each count has at most one milestone, so a
            // single-element or empty sequence is compared.
            Assert.Equal(milestones.Where(m => m.Item1 == count).Select(m => m.Item2), extra);
        }
    }

    [Fact]
    public void Moustache_stops_growing_once_stop_calls_outnumber_the_stars()
    {
        PlayLevel(74);
        var moustache = Obj("Brki");
        // Two nadaljujRasti calls followed by two stopRasti calls leave the speed at 1. Only the
        // third stopRasti, one more than the growth calls, sets it to 0.
        moustache.SendMessage("nadaljujRasti");
        moustache.SendMessage("nadaljujRasti");
        moustache.SendMessage("stopRasti");
        moustache.SendMessage("stopRasti");
        Assert.Equal(1f, moustache.animation["BrkiRastejo"].speed);
        moustache.SendMessage("stopRasti");
        Assert.Equal(0f, moustache.animation["BrkiRastejo"].speed);
    }
}
