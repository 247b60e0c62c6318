/*
 * Checks the switch Stikalo and the scripts it drives, such as doors, flaps, one-shot moves, the
 * machine, the cannon and the electric gates. Thing makes plain colliders for triggers, Switch
 * makes the switch, and OnSwitch attaches a mover script linked to the switch. Press flips
 * stanjeStikala and runs a frame so movers react. Movers that wait for their clip to end are
 * advanced with KonecAnimacije or by stopping the animation and running a frame.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class SwitchTests : EngineTest
{
    static Collider Thing(string name) => Make(name, typeof(BoxCollider)).collider;

    static Stikalo Switch(string name = "Stikalo1") => Make(name, typeof(Stikalo), typeof(BoxCollider), typeof(Renderer)).GetComponent<Stikalo>();

    /// <summary>An object moved by the switch, with the switch handed to it as the scene does.</summary>
    static GameObject OnSwitch(Stikalo sw, Type script, string name = "Naprava", string clip = null)
    {
        // Set writes the fields by name, linking kStikalo to the switch and optionally naming the
        // clip, before the frame that starts the script.
        var mover = Make(name, typeof(Animation));
        var component = mover.AddComponent(script);
        Set(component, "kStikalo", sw.gameObject);
        if (clip != null) Set(component, "ImeAnimacije", clip);
        Host.Frame();
        return mover;
    }

    static void Press(Stikalo sw, bool pressed)
    {
        // The switch state is written directly instead of through triggers, and the following
        // frame lets the movers see the change.
        sw.stanjeStikala = pressed;
        Host.Frame();
    }

    [Fact]
    public void J40_Switch()
    {
        var globalne = PlayLevel(5);
        var sw = Switch();
        Host.Frame();
        var box = Thing("Skatla");
        var legs = Obj("NogePodaljsek").collider;
        // An Opeka collider does not press the switch. Skatla does, which plays sound 10 and sets
        // texture offset 0.5.
        sw.SendMessage("OnTriggerEnter", Thing("Opeka"));
        Assert.False(sw.stanjeStikala);
        sw.SendMessage("OnTriggerEnter", box);
        Assert.True(sw.stanjeStikala && Sound(10).isPlaying);
        Assert.Equal(0.5f, sw.renderer.material.mainTextureOffset.x);
        Sound(10).Stop();
        // NogePodaljsek on an already pressed switch plays no sound but sets naStikalu. The switch
        // releases only after both colliders have left.
        sw.SendMessage("OnTriggerEnter", legs);
        Assert.False(Sound(10).isPlaying);
        Assert.True(globalne.naStikalu);
        sw.SendMessage("OnTriggerExit", box);
        Assert.True(sw.stanjeStikala);
        sw.SendMessage("OnTriggerExit", legs);
        Assert.False(sw.stanjeStikala || globalne.naStikalu);
        Assert.Equal(0f, sw.renderer.material.mainTextureOffset.x);
    }

    [Theory]
    [InlineData(typeof(StikaloCheckerDuri), "odpriDuri", true)]
    [InlineData(typeof(StikaloCheckerDuriPocasne), "odpriDuriPocasi", true)]
    [InlineData(typeof(StikaloCheckerDuriEnkratne), "odpriDuri", false)]
    public void J41_DoorsOnASwitch(Type script, string openClip, bool closes)
    {
        PlayLevel(5);
        var sw = Switch();
        var door = OnSwitch(sw, script, "Duri");
        Press(sw, true);
        Assert.True(door.animation.IsPlaying(openClip) && Sound(12).isPlaying);
        Press(sw, false);
        Assert.True(door.animation.IsPlaying(openClip));
        door.animation.Stop();
        Host.Frame();
        Assert.Equal(closes, door.animation.IsPlaying("zapriDuri"));
        Assert.Equal(closes, Sound(13).isPlaying);
    }

    [Fact]
    public void The_machine_toggles_on_each_new_press_and_its_door_moves_only_when_idle()
    {
        PlayLevel(5);
        var sw = Switch();
        var door = Make("Duri", typeof(VrataStroja), typeof(Animation));
        var machine = Make("Stroj", typeof(StrojSkripta), typeof(Animation));
        Host.Frame();
        var clip = machine.animation["StrojRudnikAnimacja"];
        // The first press stops StrojRudnikAnimacja (speed 0), and a release followed by a new
        // press restarts it (speed 1).
        Press(sw, true);
        Host.Frame();
        Assert.Equal(0f, clip.speed);
        Press(sw, false);
        Press(sw, true);
        Assert.Equal(1f, clip.speed);
        // zapriVrata sent while odpriDuri is still playing is ignored, and it takes effect once
        // the door is idle.
        machine.SendMessage("odpriVrata");
        machine.SendMessage("zapriVrata");
        Assert.True(door.animation.IsPlaying("odpriDuri"));
        door.animation.Stop();
        machine.SendMessage("zapriVrata");
        Assert.True(door.animation.IsPlaying("zapriDuri"));
    }

    [Theory]
    [InlineData(typeof(Loputa), "LoputaBat", "LoputaBatNazaj")]
    [InlineData(typeof(Loputa2), "loputa2Odpri", "loputa2Zapri")]
    [InlineData(typeof(VelikaOpeka), "velikaOpeka", "velikaOpekaNazaj")]
    public void J42_MovesOnASwitch(Type script, string there, string back)
    {
        PlayLevel(5);
        var sw = Switch();
        var mover = OnSwitch(sw, script);
        Press(sw, true);
        Assert.True(mover.animation.IsPlaying(there));
        Press(sw, false);
        Assert.True(mover.animation.IsPlaying(there));
        mover.SendMessage("KonecAnimacije");
        Host.Frame();
        Assert.True(mover.animation.IsPlaying(back));
        Press(sw, true);
        Assert.True(mover.animation.IsPlaying(back));
        mover.SendMessage("KonecAnimacije");
        Host.Frame();
        Assert.True(mover.animation.IsPlaying(there));
    }

    [Theory]
    [InlineData(typeof(DeckLevoDesno), "DeckLevo")]
    [InlineData(typeof(DeckLevoZgoraj), null)]
    [InlineData(typeof(StropDol), "StropJame")]
    [InlineData(typeof(StikaloCheckerStolp1), null)]
    [InlineData(typeof(StikaloCheckerStolp2), null)]
    [InlineData(typeof(StikaloCheckerStolp3), null)]
    public void One_shot_moves_play_on_the_first_press_only(Type script, string partner)
    {
        PlayLevel(5);
        Make("DeckLevo", typeof(Animation));
        Make("StropJame", typeof(Animation));
        var sw = Switch();
        var mover = OnSwitch(sw, script);
        Press(sw, true);
        Assert.True(mover.animation.isPlaying);
        if (partner != null) Assert.True(Obj(partner).animation.isPlaying);
        mover.animation.Stop();
        mover.SendMessage("KonecAnimacije");
        Press(sw, false);
        Press(sw, true);
        Assert.False(mover.animation.isPlaying);
    }

    [Fact]
    public void Bat_platform_and_two_way_bat_follow_the_switch()
    {
        PlayLevel(5);
        var sw = Switch();
        var bat = OnSwitch(sw, typeof(StikaloCheckerBat));
        var platform = OnSwitch(sw, typeof(StikaloCheckerPlocnik), clip: "Plocnik");
        var bat62 = OnSwitch(sw, typeof(DeckLevoDesno62));
        // While pressed, the bat restarts whenever it stops, and the platform clip runs at speed
        // 1.
        Press(sw, true);
        Assert.True(bat.animation.isPlaying && bat62.animation.IsPlaying("bat62"));
        Assert.Equal(1f, platform.animation["Plocnik"].speed);
        bat.animation.Stop();
        Host.Frame();
        Assert.True(bat.animation.isPlaying);
        // After nastaviOdprto, releasing plays bat62nazaj, sets the platform to speed 0, and
        // leaves the stopped bat idle.
        bat62.SendMessage("nastaviOdprto");
        Press(sw, false);
        Assert.Equal(0f, platform.animation["Plocnik"].speed);
        Assert.True(bat62.animation.IsPlaying("bat62nazaj"));
        bat.animation.Stop();
        Host.Frame();
        Assert.False(bat.animation.isPlaying);
    }

    [Fact]
    public void J43_Cannon()
    {
        var globalne = PlayLevel(5);
        var sw = Switch();
        var ball = Make("SpicastaKroglaTop", typeof(SpicastaKroglaTop), typeof(SphereCollider), typeof(Rigidbody), typeof(Animation));
        var cannon = OnSwitch(sw, typeof(VlkiTop), "VlkiTop");
        // The ball starts with its collider off and its rigidbody kinematic. The cannon fires only
        // after the ball's own clip has ended.
        Assert.False(ball.collider.enabled || !ball.rigidbody.isKinematic);
        Press(sw, true);
        Assert.True(ball.animation.isPlaying);
        Assert.False(cannon.animation.isPlaying);
        ball.SendMessage("KonecAnimacije");
        Host.Frame();
        Assert.True(cannon.animation.isPlaying);
        cannon.animation.Stop();
        Host.Frame();
        Assert.False(cannon.animation.isPlaying);
        ball.SendMessage("VklopiCollider");
        Assert.True(ball.collider.enabled && !ball.rigidbody.isKinematic);
        ball.rigidbody.mass = 5;
        // DodajMaso sets the ball's mass to 1 whatever it was before, here 5.
        cannon.SendMessage("DodajMaso");
        Assert.Equal(1f, ball.rigidbody.mass);

        // Top adds Cev to its child and has a gun clip. PrikaziMetek makes a sound only when both
        // staraNaprava and zvokBlokiran are false.
        var gun = Make("Top", typeof(Top));
        var barrel = Host.Make("Cev", gun.transform);
        Host.Frame();
        Assert.NotNull(barrel.GetComponent<Cev>());
        var shot = gun.GetComponent<AudioSource>();
        Assert.Equal("gun", shot.clip.name);
        gun.SendMessage("PrikaziMetek");
        Assert.False(shot.isPlaying);
        globalne.staraNaprava = false;
        globalne.zvokBlokiran = true;
        gun.SendMessage("PrikaziMetek");
        Assert.False(shot.isPlaying);
        globalne.zvokBlokiran = false;
        gun.SendMessage("PrikaziMetek");
        Assert.True(shot.isPlaying);

        var shrapnel = Make("Srapneli", typeof(Srapneli));
        var pieces = Enumerable.Range(0, 3).Select(i => Host.Make("Srapnel", shrapnel.transform, typeof(Renderer)).renderer).ToArray();
        // Nevidni and Vidni switch off and on the renderers of every child piece.
        shrapnel.SendMessage("Nevidni");
        Assert.DoesNotContain(pieces, p => p.enabled);
        shrapnel.SendMessage("Vidni");
        Assert.All(pieces, p => Assert.True(p.enabled));
    }

    [Fact]
    public void J44_GateSwitch()
    {
        PlayLevel(5);
        var gates = Enumerable.Range(1, 3).Select(i => Make("ElektricnaVrata" + i, typeof(Animation)).animation).ToArray();
        var sw = Make("StikaloElektrika", typeof(StikaloElektrika), typeof(BoxCollider), typeof(Renderer), typeof(Animation));
        Host.Frame();
        // Pairs each clip with the gate at the same index and checks that the gate is playing it.
        void Playing(params string[] clips) => Assert.All(clips.Zip(gates), p => Assert.True(p.Second.IsPlaying(p.First)));
        var frame = Obj("GlavaOkvir").collider;
        // Each entry of GlavaOkvir cycles the gates through these four steps. menjajSmer plays
        // only on the third.
        var steps = new[] { new[] { "Rafal1", "Rafal2", "Rafal3" }, new[] { "Elektrika1s", "Elektrika1s2", "Elektrika1s" },
            new[] { "Rafal1", "Rafal2", "Rafal3" }, new[] { "Elektrika1s", "Elektrika1s", "Elektrika1s" } };
        foreach (var (clips, step) in steps.Select((c, i) => (c, i + 1)))
        {
            sw.SendMessage("OnTriggerEnter", frame);
            Playing(clips);
            Assert.Equal(step == 3, sw.animation.IsPlaying("menjajSmer"));
        }
        Assert.Equal(0.5f, sw.renderer.material.mainTextureOffset.x);
        sw.SendMessage("OnTriggerExit", frame);
        Assert.False(sw.GetComponent<StikaloElektrika>().stanjeStikala || Script<GlobalneSpremenljivke>("GlobalneSpremenljivke").naStikalu);
        Assert.Equal(0f, sw.renderer.material.mainTextureOffset.x);

        // menjajSmer stops every gate and plays maloPavze. Each dejanskomenjajSmer reverses the
        // Rafal order, and after the second call menjajSmer is playing again.
        sw.SendMessage("menjajSmer");
        Assert.True(sw.animation.IsPlaying("maloPavze") && !gates.Any(g => g.isPlaying));
        sw.SendMessage("dejanskomenjajSmer");
        Playing("Rafal3", "Rafal2", "Rafal1");
        sw.SendMessage("dejanskomenjajSmer");
        Playing("Rafal1", "Rafal2", "Rafal3");
        Assert.True(sw.animation.IsPlaying("menjajSmer"));
    }
}
