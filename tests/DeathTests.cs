/*
 * Checks the traps of level scene 5 against the player that PlayLevel builds: spikes, door edges,
 * beams and fire, plus the beam scripts and switches that draw and toggle the lines. Each test
 * builds the level and adds the trap. It then drives the trap by sending trigger or check messages
 * straight to its object, by running frames with Host.Frame, or both. It reads the result from the
 * shared GlobalneSpremenljivke flags. Flags such as jePavza, mrtev, trenutnoSeVrti and
 * dovoljenjeSmrti are set directly before the trap acts, which is how the sparing cases are
 * reached. AssertDied holds the whole death sequence, so every fatal case is checked against one
 * list.
 */
using System;
using UnityEngine;
using Xunit;

public class DeathTests : EngineTest
{
    /// <summary>The death sequence that every trap runs, with the push it gave along stanje 1.</summary>
    static void AssertDied(GlobalneSpremenljivke globalne)
    {
        // Sound(5) is the sixth AudioSource on AudioKontroler, and it must be playing once the
        // death has run.
        Assert.True(globalne.mrtev && Sound(5).isPlaying);
        Assert.Equal(5, globalne.stanje);
        Assert.False(globalne.dovoljenjeRotacije || Obj("Noge").renderer.enabled);
        Assert.False(Obj("Glava").collider.enabled || Obj("Noge").collider.enabled || Obj("Glava").rigidbody.detectCollisions);
        Assert.True(Obj("IgralnaPovrsina").animation.IsPlaying("smrt") && Obj("Glava").animation.IsPlaying("glavaMrtev"));
        Assert.True(Obj("Tema").animation.IsPlaying("konec"));
        Assert.Equal(new Vector3(0, 100, 0), Obj("Glava").rigidbody.velocity);
        Assert.Equal(new Vector3(0, 100, 0), Obj("Noge").rigidbody.velocity);
    }

    static GameObject Trap(string name, Type script)
    {
        var trap = Make(name, script, typeof(BoxCollider));
        // One frame runs between making the trap and the first trigger message a test sends it, so
        // the trap's scripts have run once before they are hit.
        Host.Frame();
        return trap;
    }

    [Fact]
    public void J36_DeathBySpikesAndDoors()
    {
        var globalne = PlayLevel(5);
        // The collider sent is NogePodaljsek, not Glava or Noge, so contact with that object alone
        // must kill.
        Trap("Spici", typeof(Spici)).SendMessage("OnTriggerStay", Obj("NogePodaljsek").collider);
        AssertDied(globalne);
    }

    /// <summary>
    /// Together with stanje 1 in AssertDied, which gives (0, 100, 0), the rows cover four values: 2
    /// gives (100, 0), 3 gives (0, -100) and 4 gives (-100, 0), the same for Glava and Noge.
    /// </summary>
    [Theory]
    [InlineData(2, 100, 0)]
    [InlineData(3, 0, -100)]
    [InlineData(4, -100, 0)]
    public void The_death_push_follows_stanje(int stanje, float x, float y)
    {
        var globalne = PlayLevel(5);
        globalne.stanje = stanje;
        Trap("Spici", typeof(Spici)).SendMessage("OnTriggerStay", Obj("Glava").collider);
        Assert.Equal(new Vector3(x, y, 0), Obj("Glava").rigidbody.velocity);
        Assert.Equal(new Vector3(x, y, 0), Obj("Noge").rigidbody.velocity);
    }

    /// <summary>
    /// Every row adds the same Spici script and only the object's name differs. SpicPremikanje and
    /// SpicastaKroglaCollider still kill a player who is both turning and barred from death, while
    /// a pause spares the player under either name.
    /// </summary>
    [Theory]
    [InlineData("Spici", true, false, false, false)]
    [InlineData("Spici", false, true, false, false)]
    [InlineData("Spici", false, false, true, false)]
    [InlineData("SpicPremikanje", false, true, true, true)]
    [InlineData("SpicastaKroglaCollider", false, true, true, true)]
    [InlineData("SpicPremikanje", true, false, false, false)]
    public void Spikes_spare_a_paused_player_and_ordinary_ones_a_turning_or_protected_one(string name, bool paused, bool turning, bool deathBarred, bool dies)
    {
        var globalne = PlayLevel(5);
        globalne.jePavza = paused;
        globalne.trenutnoSeVrti = turning;
        // dovoljenjeSmrti gets the opposite of deathBarred, so true in the data clears the flag.
        globalne.dovoljenjeSmrti = !deathBarred;
        Trap(name, typeof(Spici)).SendMessage("OnTriggerStay", Obj("GlavaOkvir").collider);
        Assert.Equal(dies, globalne.mrtev);
    }

    [Fact]
    public void A_door_kills_only_while_closing_and_a_box_stops_it()
    {
        var globalne = PlayLevel(5);
        var door = Make("Duri", typeof(Animation));
        // The edge is a grandchild of Duri, under Okvir, and the test expects it to read and stop
        // Duri's animation from there.
        var edge = Host.Make("SpicVrata", Host.Make("Okvir", door.transform).transform, typeof(SpicVrata), typeof(BoxCollider));
        Host.Frame();
        door.animation.Play("odpriDuri");
        // While odpriDuri plays, a head entering the edge does not kill.
        edge.SendMessage("OnTriggerEnter", Obj("Glava").collider);
        Assert.False(globalne.mrtev);
        door.animation.Play("zapriDuri");
        // A collider named Skatla entering while zapriDuri plays stops the door's animation.
        edge.SendMessage("OnTriggerEnter", Make("Skatla", typeof(BoxCollider)).collider);
        Assert.False(door.animation.isPlaying);
        // The close is restarted so that both OnTriggerStay calls below run during zapriDuri; the
        // first is under pause and must not kill.
        door.animation.Play("zapriDuri");
        globalne.jePavza = true;
        edge.SendMessage("OnTriggerStay", Obj("Noge").collider);
        Assert.False(globalne.mrtev);
        globalne.jePavza = false;
        edge.SendMessage("OnTriggerStay", Obj("Noge").collider);
        AssertDied(globalne);
    }

    /// <summary>A beam from x -100 to x 100 at the head's height, with its emitter's outer line.</summary>
    static Component Beam(Type script)
    {
        var beam = Make("Zarek");
        // Zunaj is the emitter's outer line; hiding its renderer is how
        // A_switched_off_beam_harms_nobody turns the beam off.
        Host.Make("Zunaj", Host.Make("OddajnikE", beam.transform).transform, typeof(LineRenderer));
        var killer = Host.Make("Smrt", beam.transform, script);
        killer.transform.position = new Vector3(-100, 30, 0);
        var component = killer.GetComponent(script);
        // Set writes a public field by name through reflection, so one helper serves all four
        // script types; if the type has no public field of that name, GetField gives null and
        // SetValue throws.
        Set(component, "target", Make("Cilj").transform);
        Obj("Cilj").transform.position = new Vector3(100, 30, 0);
        // Only ElektrikaSmrtBrezAnimacijeStikalo is given a switch, through its kStikalo field.
        if (script == typeof(ElektrikaSmrtBrezAnimacijeStikalo))
            Set(component, "kStikalo", Make("Stikalo", typeof(Stikalo), typeof(BoxCollider), typeof(Renderer)));
        return component;
    }

    /// <summary>
    /// No message is sent; a single frame with the head on the beam is enough for each of the four
    /// scripts to run the death.
    /// </summary>
    [Theory]
    [InlineData(typeof(ElektrikaSmrt))]
    [InlineData(typeof(ElektrikaSmrt56))]
    [InlineData(typeof(ElektrikaSmrtBrezAnimacije))]
    [InlineData(typeof(ElektrikaSmrtBrezAnimacijeStikalo))]
    public void J37_DeathByBeams(Type script)
    {
        var globalne = PlayLevel(5);
        Beam(script);
        Host.Frame();
        AssertDied(globalne);
    }

    /// <summary>
    /// Rows one and three pause the game, and rows two and four start with mrtev already true.
    /// Either way stanje stays 1 and Sound(5) stays silent, so no death sequence runs.
    /// </summary>
    [Theory]
    [InlineData(typeof(ElektrikaSmrt), true, false)]
    [InlineData(typeof(ElektrikaSmrt), false, true)]
    [InlineData(typeof(ElektrikaSmrtBrezAnimacije), true, false)]
    [InlineData(typeof(ElektrikaSmrtBrezAnimacije), false, true)]
    public void A_beam_spares_a_paused_player_and_kills_only_once(Type script, bool paused, bool dead)
    {
        var globalne = PlayLevel(5);
        globalne.jePavza = paused;
        globalne.mrtev = dead;
        Beam(script);
        Host.Frame();
        Assert.Equal(1, globalne.stanje);
        Assert.False(Sound(5).isPlaying);
    }

    /// <summary>
    /// Zid at x -50 lies between the killer at x -100 and the target at x 100. ElektrikaSmrt and
    /// ElektrikaSmrtBrezAnimacije then spare the player, and only ElektrikaSmrt56 still kills.
    /// </summary>
    [Theory]
    [InlineData(typeof(ElektrikaSmrt), false)]
    [InlineData(typeof(ElektrikaSmrtBrezAnimacije), false)]
    [InlineData(typeof(ElektrikaSmrt56), true)]
    public void Anything_on_the_beam_layer_before_the_body_shields_it_except_from_the_far_side(Type script, bool dies)
    {
        var globalne = PlayLevel(5);
        Beam(script);
        var wall = Make("Zid", typeof(BoxCollider));
        wall.layer = 19;
        wall.transform.position = new Vector3(-50, 30, 0);
        Host.Frame();
        Assert.Equal(dies, globalne.mrtev);
    }

    [Theory]
    [InlineData(typeof(ElektrikaSmrt))]
    [InlineData(typeof(ElektrikaSmrt56))]
    [InlineData(typeof(ElektrikaSmrtBrezAnimacijeStikalo))]
    public void A_switched_off_beam_harms_nobody(Type script)
    {
        var globalne = PlayLevel(5);
        var beam = Beam(script);
        Obj("Zunaj").renderer.enabled = false;
        if (script == typeof(ElektrikaSmrtBrezAnimacijeStikalo)) Script<Stikalo>("Stikalo").stanjeStikala = true;
        Host.Frame();
        Assert.False(globalne.mrtev);
    }

    [Fact]
    public void J38_DeathByFire()
    {
        var globalne = PlayLevel(5);
        var fire = Trap("UbijalskiOgenj", typeof(UbijalskiOgenj));
        var head = Obj("Glava").renderer.material;
        fire.SendMessage("OnTriggerEnter", Obj("Glava").collider);
        // After the head enters, fourteen PreveriSmrt calls leave the head's material at r 1.42
        // and g 0.58 with the player alive; the fifteenth call runs the death.
        for (int i = 0; i < 14; i++) fire.SendMessage("PreveriSmrt");
        Assert.Equal(1.42f, head.color.r, 4);
        Assert.Equal(0.58f, head.color.g, 4);
        Assert.False(globalne.mrtev);
        fire.SendMessage("PreveriSmrt");
        AssertDied(globalne);
    }

    [Fact]
    public void Fire_waits_out_a_pause_and_cools_outside()
    {
        var globalne = PlayLevel(5);
        var fire = Trap("UbijalskiOgenj", typeof(UbijalskiOgenj));
        var head = Obj("Glava").renderer.material;
        fire.SendMessage("OnTriggerEnter", Obj("Glava").collider);
        globalne.jePavza = true;
        // Fifteen calls while paused set the fire's own jeMrtev but not mrtev.
        for (int i = 0; i < 15; i++) fire.SendMessage("PreveriSmrt");
        Assert.True(fire.GetComponent<UbijalskiOgenj>().jeMrtev);
        Assert.False(globalne.mrtev);
        fire.SendMessage("OnTriggerExit", Obj("Glava").collider);
        // After the head leaves, one call brings stevec to 14 and r to 1.39.
        fire.SendMessage("PreveriSmrt");
        Assert.Equal(14, fire.GetComponent<UbijalskiOgenj>().stevec);
        Assert.Equal(1.39f, head.color.r, 4);
        globalne.jePavza = false;
        // With the pause lifted and the head back inside, a single call is enough to kill.
        fire.SendMessage("OnTriggerEnter", Obj("Glava").collider);
        fire.SendMessage("PreveriSmrt");
        Assert.True(globalne.mrtev);
    }

    [Fact]
    public void J39_Beams()
    {
        var globalne = PlayLevel(5);
        var laser = Make("Laser", typeof(LineRenderer), typeof(Elektrika));
        var target = Make("Cilj");
        target.transform.position = new Vector3(12.4f, 0, 0);
        laser.GetComponent<Elektrika>().target = target.transform;
        Host.Frame();
        var line = laser.GetComponent<LineRenderer>();
        // With staraNaprava as PlayLevel leaves it, an Elektrika whose target is at x 12.4 draws
        // two points, from zero to (0, 0, 11), at width 8.
        Assert.Equal(new[] { Vector3.zero, new Vector3(0, 0, 11) }, line.positions);
        Assert.Equal(8f, line.startWidth);

        UnityEngine.Object.Destroy(laser);
        // With staraNaprava cleared, a new Elektrika draws twelve points and loops the elektrika
        // clip, and the clip stops once the line's renderer is hidden.
        globalne.staraNaprava = false;
        var bolt = Make("Bolt", typeof(LineRenderer), typeof(Elektrika));
        bolt.GetComponent<Elektrika>().target = target.transform;
        Host.Frame();
        Assert.Equal(12, bolt.GetComponent<LineRenderer>().positions.Length);
        var hum = bolt.GetComponent<AudioSource>();
        Assert.True(hum.isPlaying && hum.loop);
        Assert.Equal("elektrika", hum.clip.name);
        bolt.renderer.enabled = false;
        Host.Frame();
        Assert.False(hum.isPlaying);

        // ElektricnaVrata hides and shows both lines under its OddajnikE child, Zunaj and Noter,
        // on IzklopiElektriko and VklopiElektriko.
        var gate = Make("ElektricnaVrata", typeof(ElektricnaVrata));
        var emitter = Host.Make("OddajnikE", gate.transform);
        var lines = new[] { Host.Make("Zunaj", emitter.transform, typeof(LineRenderer)), Host.Make("Noter", emitter.transform, typeof(LineRenderer)) };
        Host.Frame();
        gate.SendMessage("IzklopiElektriko");
        Assert.False(lines[0].renderer.enabled || lines[1].renderer.enabled);
        gate.SendMessage("VklopiElektriko");
        Assert.True(lines[0].renderer.enabled && lines[1].renderer.enabled);
    }

    /// <summary>
    /// Each row gives the lines' state before, while stanjeStikala is true, and after it is false
    /// again: StikaloCheckerElektrika56 goes on, off, on; 58 goes on, off, off; 91 goes off, on,
    /// on.
    /// </summary>
    [Theory]
    [InlineData(typeof(StikaloCheckerElektrika56), true, false, true)]
    [InlineData(typeof(StikaloCheckerElektrika58), true, false, false)]
    [InlineData(typeof(StikaloCheckerElektrika91), false, true, true)]
    public void Beam_switches_turn_their_beams_off_or_on(Type script, bool before, bool pressed, bool released)
    {
        PlayLevel(5);
        var sw = Make("Stikalo", typeof(Stikalo), typeof(BoxCollider), typeof(Renderer));
        var beam = Make("Elektrika", script);
        Set(beam.GetComponent(script), "kStikalo", sw);
        var emitter = Host.Make("OddajnikE", beam.transform);
        var outer = Host.Make("Zunaj", emitter.transform, typeof(LineRenderer)).renderer;
        var inner = Host.Make("Noter", emitter.transform, typeof(LineRenderer)).renderer;
        // Both lines start alike, so each check compares the pair against one value.
        outer.enabled = inner.enabled = before;
        var state = sw.GetComponent<Stikalo>();
        state.stanjeStikala = true;
        Host.Frame();
        Assert.Equal((pressed, pressed), (outer.enabled, inner.enabled));
        state.stanjeStikala = false;
        Host.Frame();
        Assert.Equal((released, released), (outer.enabled, inner.enabled));
    }
}
