using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : EngineTest
{
    /// <summary>The objects that the menu scripts look up, in a menu scene or the intro film (75).</summary>
    static void MenuScene(int scene)
    {
        Application.loadedLevel = scene;
        var camera = Make("Main Camera", typeof(Camera));
        camera.tag = "MainCamera";
        camera.camera.orthographicSize = 500;
        camera.transform.position = new Vector3(0, 0, -90);
        Make("Baza", typeof(Baza));
        // Only scenes below 3 get AudioKontroler, so scene 75 has none.
        if (scene < 3) Make("AudioKontroler", typeof(AudioKontroler), typeof(AudioSource));
        Make("Tema", typeof(Tema), typeof(Animation));
        Make("Snezinke", typeof(ParticleEmitter));
    }

    static GameObject MenuButton(string name, float x, params Type[] scripts)
    {
        var button = Make(name, typeof(BoxCollider), typeof(Renderer));
        foreach (var s in scripts) button.AddComponent(s);
        button.transform.position = new Vector3(x, 0, 0);
        button.transform.localScale = new Vector3(60, 60, 1);
        return button;
    }

    static bool TemaPlays(string clip) => Obj("Tema").animation.IsPlaying(clip);

    [Fact]
    public void J04_Play()
    {
        MenuScene(0);
        var play = MenuButton("Play", 0, typeof(Play));
        Host.Frame();
        // A touch at screen point (10, 10) is pressed and released first, and the test expects no
        // Tema clip to start from it.
        Host.Touches(new Touch { position = new Vector2(10, 10), phase = TouchPhase.Began });
        Host.Frame();
        Host.Touches();
        Host.Frame();
        Assert.False(Obj("Tema").animation.isPlaying);
        Host.Touches(Host.TouchOn(play, TouchPhase.Began));
        Host.Frame();
        // While held, Play is at alpha 0.8 with the sound playing; on release, alpha returns to 1,
        // Snezinke stops emitting and fadeoutTema starts.
        Assert.Equal(0.8f, play.renderer.material.color.a);
        Assert.True(Script<AudioSource>("AudioKontroler").isPlaying);
        Host.Touches();
        Host.Frame();
        Assert.Equal(1f, play.renderer.material.color.a);
        Assert.False(Script<ParticleEmitter>("Snezinke").emit);
        Assert.True(TemaPlays("fadeoutTema"));
    }

    [Fact]
    public void J05_SceneSteps()
    {
        var tema = Make("Tema", typeof(Tema), typeof(Animation)).GetComponent<Tema>();
        // ZazeniLevel steps 0 to 1, 1 to 2 and 75 to 3.
        foreach (var (from, to) in new[] { (0, 1), (1, 2), (75, 3) })
        {
            Application.loadedLevel = from;
            tema.ZazeniLevel();
            Assert.Equal(to, Application.loadedLevel);
        }
        Application.loadedLevel = 2;
        // From level 2, choosing (3, 2) starts fadeoutTema and the next ZazeniLevel loads 29;
        // choosing (1, 1) then loads 75, and NaloziPrejsnjiLevel goes from 10 to 9.
        tema.nastaviIzbraniLevel(3, 2);
        Assert.True(tema.animation.IsPlaying("fadeoutTema"));
        tema.ZazeniLevel();
        Assert.Equal(29, Application.loadedLevel);
        tema.nastaviIzbraniLevel(1, 1);
        tema.ZazeniLevel();
        Assert.Equal(75, Application.loadedLevel);
        Application.loadedLevel = 10;
        tema.NaloziPrejsnjiLevel();
        Assert.Equal(9, Application.loadedLevel);
        var inScene = Make("V sceni");
        // RestartIgre keeps level 9, and V sceni, a root object made before it, is gone
        // afterwards.
        tema.RestartIgre();
        Assert.Equal(9, Application.loadedLevel);
        Assert.True(inScene == null);
    }

    [Fact]
    public void J06_Quit()
    {
        MenuScene(0);
        var quit = MenuButton("QuitGame", 0, typeof(QuitGame));
        Host.Frame();
        // The press alone requests no quit; only the release frame does.
        Host.Touches(Host.TouchOn(quit, TouchPhase.Began));
        Host.Frame();
        Assert.False(Application.quitRequested);
        Host.Touches();
        Host.Frame();
        Assert.True(Application.quitRequested);
    }

    [Fact]
    public void J07_Facebook()
    {
        MenuScene(0);
        var page = MenuButton("Facebook", 0, typeof(Facebook));
        Host.Frame();
        // PressAndRelease runs two frames and one more follows, after which exactly one address is
        // expected in openedUrls.
        PressAndRelease(page);
        Host.Frame();
        Assert.Single(Application.openedUrls);
    }

    [Fact]
    public void J08_Back()
    {
        MenuScene(2);
        var back = MenuButton("Back", 0, typeof(Back));
        Host.Frame();
        Host.Touches(Host.TouchOn(back, TouchPhase.Began));
        Host.Frame();
        Assert.Equal(0.8f, back.renderer.material.color.a);
        Assert.True(Script<AudioSource>("AudioKontroler").isPlaying);
        Host.Touches();
        Host.Frame();
        Assert.Equal(1f, back.renderer.material.color.a);
        // Release sets PrihajamIzMenija to 1 and starts fadeoutBack.
        Assert.Equal(1, PlayerPrefs.GetInt("PrihajamIzMenija"));
        Assert.True(TemaPlays("fadeoutBack"));

        // The clip is stopped and the key reset so that the Escape path is checked on its own;
        // holding Escape for one frame must do the same as the button.
        Obj("Tema").animation.Stop();
        PlayerPrefs.SetInt("PrihajamIzMenija", 0);
        Host.Hold(KeyCode.Escape);
        Host.Frame();
        Assert.Equal(1, PlayerPrefs.GetInt("PrihajamIzMenija"));
        Assert.True(TemaPlays("fadeoutBack"));
    }

    [Fact]
    public void J09_SoundSwitch()
    {
        MenuScene(0);
        Soundtrack();
        var speaker = MenuButton("ZvokSwitch", 0, typeof(ZvokSwitch));
        Host.Frame();
        var music = Script<AudioSource>("PrvaPesem");
        var effect = Script<AudioSource>("AudioKontroler");
        var audio = Script<AudioKontroler>("AudioKontroler");
        // mainTextureOffset.x shows the mute state: 0 with sound, 0.5 when muted.
        Assert.Equal(0f, speaker.renderer.material.mainTextureOffset.x);
        Assert.True(music.isPlaying);

        PressAndRelease(speaker);
        Assert.Equal(1, PlayerPrefs.GetInt("BLOKIRAJ_ZVOK"));
        Assert.False(music.isPlaying);
        Assert.Equal(0.5f, speaker.renderer.material.mainTextureOffset.x);
        // The effect is stopped first, so isPlaying afterwards shows only what Predvajaj(GUMB) did
        // while muted.
        effect.Stop();
        audio.Predvajaj(audio.GUMB);
        Assert.False(effect.isPlaying);

        // Holding p for a frame unmutes; holding d later loads level 1.
        Host.Hold("p");
        Host.Frame();
        Assert.Equal(0, PlayerPrefs.GetInt("BLOKIRAJ_ZVOK"));
        Assert.True(music.isPlaying);
        Assert.Equal(0f, speaker.renderer.material.mainTextureOffset.x);
        audio.Predvajaj(audio.GUMB);
        Assert.True(effect.isPlaying);

        Host.Hold("d");
        Host.Frame();
        Assert.Equal(1, Application.loadedLevel);
    }

    [Fact]
    public void Sound_switch_and_music_start_from_the_stored_mute()
    {
        // The mute is stored before the scene exists, so the first frame puts the speaker at
        // offset 0.5 and keeps GUMB silent, and after another frame both tracks are still stopped.
        PlayerPrefs.SetInt("BLOKIRAJ_ZVOK", 1);
        MenuScene(0);
        Soundtrack();
        var speaker = MenuButton("ZvokSwitch", 0, typeof(ZvokSwitch));
        Host.Frame();
        Assert.Equal(0.5f, speaker.renderer.material.mainTextureOffset.x);
        var audio = Script<AudioKontroler>("AudioKontroler");
        audio.Predvajaj(audio.GUMB);
        Assert.False(Script<AudioSource>("AudioKontroler").isPlaying);
        Host.Frame();
        Assert.False(Script<AudioSource>("PrvaPesem").isPlaying || Script<AudioSource>("DrugaPesem").isPlaying);
    }

    [Fact]
    public void J10_Chapters()
    {
        PlayerPrefs.SetInt("PrihajamIzMenija", 1);
        MenuScene(1);
        // Chapter1 to Chapter3 sit at x -150, 0 and 150 with no script of their own; the test
        // expects VsiChapteri to handle them.
        var chapters = new[] { -150f, 0f, 150f }.Select((x, i) => MenuButton("Chapter" + (i + 1), x)).ToArray();
        Make("VsiChapteri", typeof(VsiChapteri));
        Host.Frame();
        var baza = Script<Baza>("Baza");
        // The first frame clears PrihajamIzMenija from 1 to 0 and marks Chapter2 with the locked
        // texture while Chapter1 has none.
        Assert.Equal(0, PlayerPrefs.GetInt("PrihajamIzMenija"));
        Assert.Equal("locked", chapters[1].renderer.material.mainTexture.name);
        Assert.Null(chapters[0].renderer.material.mainTexture);

        // Pressing the locked Chapter2 neither dims nor chooses it: IzbranChapter stays 0 and no
        // fade starts.
        PressAndRelease(chapters[1]);
        Assert.Equal(1f, chapters[1].renderer.material.color.a);
        Assert.Equal(0, baza.IzbranChapter());
        Assert.False(Obj("Tema").animation.isPlaying);

        Host.Touches(Host.TouchOn(chapters[0], TouchPhase.Began));
        Host.Frame();
        Assert.Equal(0.8f, chapters[0].renderer.material.color.a);
        Assert.True(Script<AudioSource>("AudioKontroler").isPlaying);
        Host.Touches();
        Host.Frame();
        Assert.Equal(1f, chapters[0].renderer.material.color.a);
        Assert.Equal(1, baza.IzbranChapter());
        Assert.True(TemaPlays("fadeoutTema"));
    }

    [Fact]
    public void J11_ChosenLevel()
    {
        var chosen = Make("GlobalneSpremenljivkeM", typeof(GlobalneSpremenljivkeM)).GetComponent<GlobalneSpremenljivkeM>();
        // PritisnjenLevel(7) stores 7 for PreveriPritisnjenLevel and also loads level 3.
        chosen.PritisnjenLevel(7);
        Assert.Equal(7, chosen.PreveriPritisnjenLevel());
        Assert.Equal(3, Application.loadedLevel);
    }

    [Fact]
    public void J12_IntroFilm()
    {
        Application.loadedLevel = 75;
        var film = Make("Uvod", typeof(Scena), typeof(Animation));
        var mascot = Make("velikiCharlie", typeof(velikiCharlie1), typeof(Renderer), typeof(BoxCollider), typeof(Animation));
        Host.Frame();
        // In scene 75 the first frame sets PraviUvod's speed to 1.5 and the velikiCharlieZalosten
        // texture; each event then swaps in the texture paired with it, and vPrviLevel loads level
        // 3.
        Assert.Equal(1.5f, film.animation["PraviUvod"].speed);
        Assert.Equal("velikiCharlieZalosten", mascot.renderer.material.mainTexture.name);
        foreach (var (animationEvent, face) in new[] { ("ZapriOci", "velikiCharlieZalostenZaprt"), ("OdpriOci", "velikiCharlieZalosten"),
                     ("Bedi", "velikiCharlieBedi"), ("Veseli", "velikiCharlieVesel") })
        {
            film.SendMessage(animationEvent);
            Assert.Equal(face, mascot.renderer.material.mainTexture.name);
        }
        film.SendMessage("vPrviLevel");
        Assert.Equal(3, Application.loadedLevel);
    }

    [Theory]
    [InlineData(0, true)]
    [InlineData(75, false)]
    public void J13_MenuMascot(int scene, bool frightened)
    {
        MenuScene(scene);
        var mascot = MenuButton("velikiCharlie", 0, typeof(velikiCharlie), typeof(Animation));
        Host.Frame();
        Host.Touches(Host.TouchOn(mascot, TouchPhase.Began));
        Host.Frame();
        // Touching the mascot plays strah in scene 0 but not in scene 75, while mezikaj and the
        // face events work in both.
        Assert.Equal(frightened, mascot.animation.IsPlaying("strah"));
        mascot.SendMessage("mezikaj");
        Assert.True(mascot.animation.IsPlaying("mezikanje"));
        foreach (var (animationEvent, face) in new[] { ("zapriOci", "velikiCharlieZaprt"), ("odpriOci", "velikiCharlie"), ("prestrasen", "velikiCharliePrestrasen") })
        {
            mascot.SendMessage(animationEvent);
            Assert.Equal(face, mascot.renderer.material.mainTexture.name);
        }
    }

    [Fact]
    public void J14_SkipFilm()
    {
        MenuScene(75);
        var skip = MenuButton("GumbSkip", 0, typeof(GumbSkip));
        Host.Frame();
        // A Stationary touch on GumbSkip starts nothing; a Moved touch starts fadeoutTema.
        Host.Touches(Host.TouchOn(skip, TouchPhase.Stationary));
        Host.Frame();
        Assert.False(Obj("Tema").animation.isPlaying);
        Host.Touches(Host.TouchOn(skip, TouchPhase.Moved));
        Host.Frame();
        Assert.True(TemaPlays("fadeoutTema"));
    }

    [Fact]
    public void J15_SceneHelpers()
    {
        AdvertisementHandler.EnableAds();
        AdvertisementHandler.ShowAds();
        Time.timeScale = 0;
        Make("SkrijReklame", typeof(SkrijReklame));
        Make("TimeScale", typeof(TimeScale));
        var backdrop = Make("Ozadje", typeof(Renderer));
        var start = Make("Inicializacija", typeof(Inicializacija));
        // Before this frame the ads are enabled and shown and timeScale is 0; the frame is
        // expected to hide the ads, bring timeScale back to 1 and set Ozadje's alpha to 255.
        Host.Frame();
        Assert.False(AdvertisementHandler.shown);
        Assert.Equal(1f, Time.timeScale);
        Assert.Equal(255f, backdrop.renderer.material.color.a);
        foreach (var message in new[] { "OnApplicationPause", "OnApplicationQuit" })
        {
            // Ads and PrihajamIzMenija are set again before each message, so each message alone
            // must disable ads and clear the key.
            AdvertisementHandler.EnableAds();
            PlayerPrefs.SetInt("PrihajamIzMenija", 1);
            start.SendMessage(message, true);
            Assert.False(AdvertisementHandler.enabled);
            Assert.Equal(0, PlayerPrefs.GetInt("PrihajamIzMenija"));
        }
    }
}
