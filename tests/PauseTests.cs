using System.Linq;
using UnityEngine;
using Xunit;

public class PauseTests : EngineTest
{
    static void Press(KeyCode key)
    {
        Host.Hold(key);
        Host.Frame();
        Host.Release(key);
        Host.Frame();
    }

    static void Touch(string button)
    {
        Host.Touches(Host.TouchOn(Obj(button), TouchPhase.Began));
        Host.Frame();
        Host.Touches();
    }

    static void AssertPaused(GlobalneSpremenljivke globalne, bool paused)
    {
        Assert.Equal(paused, globalne.jePavza);
        Assert.Equal(paused ? 0f : 1f, Time.timeScale);
        Assert.Equal(paused, Obj("MeniPavzeOkvir").renderer.enabled);
        Assert.Equal(paused, Obj("GumbContinueS").collider.enabled);
        Assert.Equal(!paused, globalne.dovoljenjeRotacije);
    }

    [Fact]
    public void J30_Pause()
    {
        var globalne = PlayLevel(5);
        Press(KeyCode.Escape);
        AssertPaused(globalne, true);
        Assert.Equal(5, Application.loadedLevel);
        Touch("GumbContinueS");
        AssertPaused(globalne, false);

        Press(KeyCode.Menu);
        AssertPaused(globalne, true);
        Press(KeyCode.Menu);
        AssertPaused(globalne, false);

        Host.Click(1000, 50);
        Host.Frame(2);
        AssertPaused(globalne, true);
        Host.Hold(KeyCode.O);
        Host.Frame();
        AssertPaused(globalne, false);
        Host.Release(KeyCode.O);

        globalne.SendMessage("OnApplicationPause", true);
        Host.Frame();
        AssertPaused(globalne, true);
        Host.Hold(KeyCode.Escape);
        Host.Frame();
        Assert.Equal(1, Application.loadedLevel);
        Assert.False(AdvertisementHandler.shown);
    }

    [Fact]
    public void No_pause_while_the_opening_clip_forbids_it()
    {
        var globalne = PlayLevel(5);
        Obj("GlobalnaTema").SendMessage("prepovejPavzo");
        Press(KeyCode.Escape);
        AssertPaused(globalne, false);
        Assert.False(globalne.dovoljenjeHoje);
    }

    [Fact]
    public void Pause_menu_leaves_for_the_menu_or_restarts()
    {
        PlayLevel(5);
        Press(KeyCode.Menu);
        Touch("GumbMenuS");
        Assert.Equal(1f, Time.timeScale);
        Assert.False(AdvertisementHandler.shown);
        Assert.True(Obj("GlobalnaTema").animation.IsPlaying("izhodIzScene"));
        Obj("GlobalnaTema").SendMessage("NastaviMeni");
        Assert.Equal(1, Application.loadedLevel);

        PlayLevel(7);
        Press(KeyCode.Menu);
        Touch("GumbRestartS");
        Assert.Equal(7, Application.loadedLevel);
        Assert.Null(Obj("Glava"));
        Assert.Equal(1f, Time.timeScale);
    }

    static void OpenSkipDialog()
    {
        Host.Click(50, 50);
        Host.Frame(2);
    }

    [Theory]
    [InlineData(5, 6)]
    [InlineData(26, 1)]
    public void J31_SkipLevelWithDiamond(int scene, int next)
    {
        PlayerPrefs.SetInt("STEVILO_POBRANIH_DIAMANTOV", 1);
        var globalne = PlayLevel(scene);
        Host.Frame();
        Assert.Contains(GUI.labels, l => l.text == "1x" && l.fontSize == 1080 / 13);
        OpenSkipDialog();
        Assert.InRange(Time.timeScale, 1e-12f, 1e-10f);
        Assert.False(Obj("GumbDesno").collider.enabled || Obj("GumbLevo").collider.enabled || Obj("GumbSkok").collider.enabled);
        Assert.False(globalne.dovoljenjeRotacije);
        Assert.Equal("skiplevel", GUI.textures.Single().name);

        var baza = Script<Baza>("Baza");
        Host.Click(400, 760);
        Host.Frame();
        Assert.True(baza.JeSobaNareta(scene - 2));
        Assert.Equal(0, baza.DobiSteviloDiamantov());
        Assert.Equal(next, Application.loadedLevel);
        Assert.Equal(1f, Time.timeScale);
    }

    [Fact]
    public void Skip_dialog_No_gives_back_the_buttons_and_turning()
    {
        PlayerPrefs.SetInt("STEVILO_POBRANIH_DIAMANTOV", 1);
        var globalne = PlayLevel(5);
        OpenSkipDialog();
        Host.Click(700, 760);
        Host.Frame(2);
        Assert.True(Obj("GumbDesno").collider.enabled && Obj("GumbSkok").collider.enabled);
        Assert.True(globalne.dovoljenjeRotacije);
        Assert.Equal(1f, Time.timeScale);
        Assert.Equal(1, Script<Baza>("Baza").DobiSteviloDiamantov());
        Assert.Empty(GUI.textures);
    }

    [Theory]
    [InlineData(0, false)]
    [InlineData(1, true)]
    public void No_skip_button_without_a_diamond_or_in_a_solved_room(int diamonds, bool solved)
    {
        PlayerPrefs.SetInt("STEVILO_POBRANIH_DIAMANTOV", diamonds);
        PlayerPrefs.SetInt("SOBA_2", solved ? 1 : 0);
        PlayLevel(5);
        OpenSkipDialog();
        Assert.Empty(GUI.labels);
        Assert.True(Obj("GumbDesno").collider.enabled);
        Assert.Equal(1f, Time.timeScale);
    }

    [Theory]
    [InlineData(5, 6)]
    [InlineData(26, 1)]
    public void J35_LevelExit(int scene, int next)
    {
        var globalne = PlayLevel(scene);
        Assert.False(Obj("GumbNextKS").renderer.enabled || Obj("GumbNextKS").collider.enabled);
        globalne.pobraneZvezdice = 2;
        Obj("Vrata").SendMessage("OnTriggerStay", Obj("Noge").collider);
        var baza = Script<Baza>("Baza");
        Assert.True(baza.JeSobaNareta(scene - 2) && baza.JeSobaOdklenjena(scene - 1));
        Assert.Equal(2, baza.DobiZvezdice(scene - 2));
        Assert.True(Obj("GumbNextKS").renderer.enabled && Obj("GumbMenu").collider.enabled);
        Assert.True(globalne.jeKonecIgre && globalne.jePavza);
        Assert.Equal(0f, Time.timeScale);
        Assert.True(Sound(11).isPlaying);

        Touch("GumbNextKS");
        Assert.Equal(1f, Time.timeScale);
        Assert.True(Obj("GlobalnaTema").animation.IsPlaying("naslednjiLevel"));
        Obj("GlobalnaTema").SendMessage("NastaviNaslednjiLevel");
        Assert.Equal(next, Application.loadedLevel);
    }

    [Fact]
    public void After_the_exit_the_Menu_key_leaves_and_the_instruction_goes_on()
    {
        PlayLevel(5);
        Obj("Vrata").SendMessage("OnTriggerStay", Obj("Glava").collider);
        Make("KoncnoNavodilo", typeof(koncnoNavodilo)).SendMessage("naslednjiLevel");
        Assert.True(Obj("GlobalnaTema").animation.IsPlaying("naslednjiLevel"));
        Host.Hold(KeyCode.Menu);
        Host.Frame();
        Assert.Equal(1, Application.loadedLevel);
    }

    [Fact]
    public void Exit_door_ignores_a_dead_or_turning_player()
    {
        var globalne = PlayLevel(5);
        var baza = Script<Baza>("Baza");
        globalne.trenutnoSeVrti = true;
        Obj("Vrata").SendMessage("OnTriggerStay", Obj("Glava").collider);
        globalne.trenutnoSeVrti = false;
        globalne.mrtev = true;
        Obj("Vrata").SendMessage("OnTriggerStay", Obj("Glava").collider);
        Assert.False(baza.JeSobaNareta(3) || globalne.jeKonecIgre);
    }
}
