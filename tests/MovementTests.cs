using UnityEngine;
using Xunit;

public class MovementTests : EngineTest
{
    static Vector3 Head => Obj("Glava").rigidbody.velocity;

    [Fact]
    public void J24_WalkingByKeys()
    {
        var globalne = PlayLevel(5);
        Host.Hold("right");
        Host.Frame();
        Assert.Equal(new Vector3(200, 0, 0), Head);
        Assert.Equal((0, 1), (globalne.smer, globalne.smerLudeka));
        Host.Release("right");
        Host.Hold("left");
        Host.Frame();
        Assert.Equal(new Vector3(-200, 0, 0), Head);
        Assert.Equal((1, 2), (globalne.smer, globalne.smerLudeka));
        Assert.True(Obj("Glava").animation.IsPlaying("glavaLevo"));
        Host.Release("left");
        Obj("Noge").rigidbody.velocity = new Vector3(-50, 0, 0);
        Host.Frame();
        Assert.Equal(Vector3.zero, Head);
        Assert.Equal(Vector3.zero, Obj("Noge").rigidbody.velocity);

        globalne.dovoljenjeHoje = false;
        Host.Hold("right");
        Host.Frame();
        Assert.Equal(Vector3.zero, Head);
    }

    [Theory]
    [InlineData("right", 1, 200, 0)]
    [InlineData("right", 2, 0, -200)]
    [InlineData("right", 3, -200, 0)]
    [InlineData("right", 4, 0, 200)]
    [InlineData("left", 1, -200, 0)]
    [InlineData("left", 2, 0, 200)]
    [InlineData("left", 3, 200, 0)]
    [InlineData("left", 4, 0, -200)]
    public void Walking_axis_follows_stanje(string key, int stanje, float x, float y)
    {
        PlayLevel(5).stanje = stanje;
        Host.Hold(key);
        Host.Frame();
        Assert.Equal(new Vector3(x, y, 0), Head);
        Host.Release(key);
        Host.Frame();
        Assert.Equal(Vector3.zero, Head);
    }

    [Fact]
    public void Letting_go_of_one_key_keeps_the_other_walking()
    {
        PlayLevel(5);
        Host.Hold("left");
        Host.Hold("right");
        Host.Frame();
        Host.Release("right");
        Host.Frame();
        Assert.Equal(new Vector3(-200, 0, 0), Head);
    }

    [Fact]
    public void J25_WalkingByTouch()
    {
        var globalne = PlayLevel(5);
        Script<NogePodaljsek>("NogePodaljsek").colliding = 2;
        var right = Obj("GumbDesno");
        Host.Touches(Host.TouchOn(right, TouchPhase.Began));
        Host.Frame();
        Assert.Equal("puscica2", right.renderer.material.mainTexture.name);
        Assert.True(globalne.pritisnjenDesni);
        Assert.Equal(new Vector3(200, 0, 0), Head);
        Assert.True(Obj("Noge").animation.IsPlaying("HojaDesno"));
        Host.Touches(Host.TouchOn(right, TouchPhase.Ended));
        Host.Frame();
        Assert.Equal("puscica", right.renderer.material.mainTexture.name);
        Assert.False(globalne.pritisnjenDesni);
        Assert.Equal(Vector3.zero, Head);

        Host.Touches(Host.TouchOn(right, TouchPhase.Began));
        Host.Frame();
        Host.Touches(new Touch { position = new Vector2(540, 1500), phase = TouchPhase.Moved });
        Host.Frame();
        Assert.False(globalne.pritisnjenDesni);
        Assert.Equal("puscica", right.renderer.material.mainTexture.name);
        Assert.Equal(new Vector3(200, 0, 0), Head);
    }

    [Fact]
    public void A_walk_button_is_ignored_while_the_other_is_held_and_released_by_a_turn()
    {
        var globalne = PlayLevel(5);
        var left = Host.TouchOn(Obj("GumbLevo"), TouchPhase.Began);
        Host.Touches(left);
        Host.Frame();
        left.phase = TouchPhase.Stationary;
        Host.Touches(left, Host.TouchOn(Obj("GumbDesno"), TouchPhase.Began, 1));
        Host.Frame();
        Assert.False(globalne.pritisnjenDesni);
        Assert.Equal(new Vector3(-200, 0, 0), Head);

        globalne.trenutnoSeVrti = true;
        Host.Frame();
        Assert.False(globalne.pritisnjenLevi);
        Assert.Equal("puscica", Obj("GumbLevo").renderer.material.mainTexture.name);
        Assert.Equal(Vector3.zero, Head);
    }

    [Fact]
    public void J26_BodyFramesAndFaces()
    {
        var globalne = PlayLevel(5);
        var legs = Script<Noge>("Noge");
        float Row() => legs.renderer.material.mainTextureOffset.y;
        legs.korakDesno();
        Assert.Equal(0.7777778f, Row());
        for (int i = 0; i < 7; i++) legs.korakDesno();
        Assert.Equal(0.7777778f, Row());
        legs.korakLevo();
        Assert.Equal(0.8888889f, Row());
        legs.korakLevo();
        Assert.Equal(0.22222222f, Row());
        legs.korakSkok();
        Assert.Equal(0f, Row());
        legs.korakStop();
        Assert.Equal(0.8888889f, Row());

        var podaljsek = Script<NogePodaljsek>("NogePodaljsek");
        podaljsek.colliding = 2;
        Host.Frame();
        Assert.True(Obj("Noge").animation.IsPlaying("HojaStop"));
        podaljsek.colliding = 1;
        Host.Frame();
        Assert.True(Obj("Noge").animation.IsPlaying("HojaSkok"));

        var head = Script<Glava>("Glava");
        var brki = Obj("Brki");
        Vector2 Face() => head.renderer.material.mainTextureOffset;
        head.NastaviNormalno();
        Assert.Equal(new Vector2(0.2f, 0.5f), Face());
        Assert.Equal(-0.07f, brki.transform.localPosition.x, 5);
        globalne.smer = 1;
        brki.SendMessage("NastaviPrestrasen");
        Assert.Equal(new Vector2(0.4f, 0), Face());
        Assert.Equal(0.07f, brki.transform.localPosition.x);
        head.NastaviZaprteOci();
        Assert.Equal(new Vector2(0.6f, 0), Face());
        head.NastaviJezen();
        Assert.Equal(new Vector2(0, 0), Face());
        brki.SendMessage("NastaviNormalno");
        Assert.Equal(new Vector2(0.2f, 0), Face());
        head.nastaviMrtev();
        Assert.Equal(new Vector2(0.8f, 0), Face());
        Assert.True(globalne.mrtev);
        foreach (var part in new[] { "Glava", "GlavaOkvir", "Noge", "NogePodaljsek" }) Assert.False(Obj(part).collider.enabled);
    }

    [Fact]
    public void Angry_face_plays_the_hit_sound_about_one_time_in_three()
    {
        PlayLevel(5);
        var hit = Sound(2);
        int plays = 0;
        for (int i = 0; i < 300; i++)
        {
            hit.Stop();
            Script<Glava>("Glava").NastaviJezen();
            if (hit.isPlaying) plays++;
        }
        Assert.InRange(plays, 70, 130);
    }

    [Fact]
    public void J27_GroundContacts()
    {
        var globalne = PlayLevel(5);
        var legs = Obj("NogePodaljsek");
        var podaljsek = legs.GetComponent<NogePodaljsek>();
        Obj("Glava").rigidbody.velocity = Obj("Noge").rigidbody.velocity = new Vector3(30, -80, 0);
        legs.SendMessage("OnTriggerEnter", Make("Opeka", typeof(BoxCollider)).collider);
        Assert.Equal(1, podaljsek.colliding);
        Assert.Equal(Vector3.zero, Head);
        Assert.Equal(Vector3.zero, Obj("Noge").rigidbody.velocity);

        var lift = Make("Dvigalo", typeof(BoxCollider)).collider;
        legs.SendMessage("OnTriggerEnter", lift);
        Assert.True(globalne.naDvigalu && globalne.nogeNaDvigalu);
        legs.SendMessage("OnTriggerExit", lift);
        Assert.False(globalne.nogeNaDvigalu);
        var cart = Make("karoserija", typeof(BoxCollider)).collider;
        legs.SendMessage("OnTriggerEnter", cart);
        Assert.True(globalne.naVozicku);
        legs.SendMessage("OnTriggerExit", cart);
        Assert.False(globalne.naVozicku);
        Assert.Equal(1, podaljsek.colliding);

        var below = Make("IgralecSpodaj", typeof(IgralecSpodaj));
        Obj("Noge").transform.position = new Vector3(10, 20, 0);
        Host.Frame();
        Assert.Equal(new Vector3(10, 53, 0), below.transform.position);
        below.SendMessage("OnCollisionEnter", new Collision(lift));
        Assert.Equal(1, below.GetComponent<IgralecSpodaj>().steviloKolizij);

        var slot = Make("vstaviLudekaStikalo", typeof(vstaviLudekaStikalo));
        Host.Frame();
        Obj("Glava").rigidbody.velocity = new Vector3(30, -80, 0);
        slot.SendMessage("OnTriggerStay", legs.collider);
        Assert.Equal(new Vector3(30, 0, 0), Head);
        globalne.pritisnjenGor = true;
        Obj("Glava").rigidbody.velocity = new Vector3(30, -80, 0);
        slot.SendMessage("OnTriggerStay", legs.collider);
        Assert.Equal(new Vector3(30, -80, 0), Head);
    }

    [Fact]
    public void Standing_on_a_box_counts_as_the_lift_only_when_the_box_is_on_it()
    {
        var globalne = PlayLevel(5);
        var box = Make("SkatlaCollider", typeof(BoxCollider), typeof(Renderer), typeof(Skatla));
        Obj("NogePodaljsek").SendMessage("OnTriggerEnter", box.collider);
        Assert.False(globalne.naDvigalu);
        box.GetComponent<Skatla>().jeNaDvigalu = true;
        Obj("NogePodaljsek").SendMessage("OnTriggerEnter", box.collider);
        Assert.True(globalne.naDvigalu);
    }

    [Fact]
    public void Leaving_a_surface_while_turning_is_barred_stops_the_body()
    {
        var globalne = PlayLevel(5);
        var brick = Make("Opeka", typeof(BoxCollider));
        Obj("Glava").rigidbody.velocity = new Vector3(0, -80, 0);
        Obj("NogePodaljsek").SendMessage("OnTriggerExit", brick.collider);
        Assert.Equal(new Vector3(0, -80, 0), Head);
        globalne.dovoljenjeRotacije = false;
        Obj("NogePodaljsek").SendMessage("OnTriggerExit", brick.collider);
        Assert.Equal(Vector3.zero, Head);

        globalne.dovoliUstavlanjePoRotaciji = true;
        Obj("Glava").rigidbody.velocity = new Vector3(0, -80, 0);
        Obj("GlavaOkvir").SendMessage("OnCollisionExit", new Collision(brick.collider));
        Assert.Equal(Vector3.zero, Head);
        Host.Frame(35);
        Assert.True(globalne.dovoliUstavlanjePoRotaciji);
        Host.Frame();
        Assert.False(globalne.dovoliUstavlanjePoRotaciji);
    }

    static GameObject Box()
    {
        var box = Make("Skatla", typeof(Rigidbody));
        box.tag = "Player";
        return box;
    }

    [Fact]
    public void J28_TurningTheWorld()
    {
        var globalne = PlayLevel(5);
        var box = Box();
        var world = Obj("IgralnaPovrsina");
        Obj("Glava").rigidbody.velocity = new Vector3(10, 10, 0);
        world.SendMessage("PrepovejRotacijo");
        Assert.False(globalne.dovoljenjeSmrti || globalne.dovoljenjeRotacije || box.rigidbody.useGravity);
        Assert.True(globalne.trenutnoSeVrti);
        Assert.Equal(Vector3.zero, Head);
        Assert.Equal(new Vector3(0.2f, 0.2f, 3), Script<BoxCollider>("Glava").size);
        Assert.Equal(new Vector3(0, 0, 3), Script<BoxCollider>("Noge").size);

        globalne.stanje = 2;
        world.SendMessage("DovoliRotacijo");
        Assert.True(Obj("Ptic1").renderer.enabled && Obj("Ptici").animation.IsPlaying("PticiOkolGlave"));
        Assert.Equal(new Vector3(5, 30, 0), Obj("Glava").transform.position);
        Assert.Equal(new Vector3(-400, 0, 0), Physics.gravity);
        Assert.Equal(new Vector3(-25, 0, 0), Script<ParticleAnimator>("ParticleSystem1").force);
        Assert.Equal(new Vector3(1, 1, 3), Script<BoxCollider>("Glava").size);
        Assert.Equal(new Vector3(1.01f, 1, 3), Script<BoxCollider>("Noge").size);
        Assert.True(box.rigidbody.useGravity && box.rigidbody.angularVelocity.z != 0);
        Assert.False(globalne.trenutnoSeVrti);
        Host.Frame(3);
        Assert.False(globalne.dovoljenjeSmrti);
        Host.Frame();
        Assert.True(globalne.dovoljenjeSmrti);
    }

    [Theory]
    [InlineData(1, 0, -400, 0, 35)]
    [InlineData(3, 0, 400, 0, 25)]
    [InlineData(4, 400, 0, -5, 30)]
    public void Gravity_and_the_head_shift_follow_stanje(int stanje, float gx, float gy, float headX, float headY)
    {
        var globalne = PlayLevel(5);
        globalne.stanje = stanje;
        Obj("IgralnaPovrsina").SendMessage("DovoliRotacijo");
        Assert.Equal(new Vector3(gx, gy, 0), Physics.gravity);
        Assert.Equal(new Vector3(gx, gy, 0) / 16, Script<ParticleAnimator>("ParticleSystem1").force);
        Assert.Equal(new Vector3(headX, headY, 0), Obj("Glava").transform.position);
    }

    [Fact]
    public void J29_ReadyBar()
    {
        var globalne = PlayLevel(5);
        var bar = Obj("ReadyBar");
        globalne.dovoljenjeHoje = globalne.dovoljenjeRotacije = false;
        Obj("Glava").rigidbody.velocity = new Vector3(5, 0, 0);
        bar.SendMessage("VmesniCheck");
        Assert.False(bar.animation.isPlaying || globalne.dovoljenjeHoje);
        globalne.nogeNaDvigalu = true;
        bar.SendMessage("VmesniCheck");
        Assert.True(bar.animation.IsPlaying("NapolniB") && globalne.dovoljenjeHoje && globalne.dovoljenjeRotacije);
        Assert.True(Obj("Ptici").animation.IsPlaying("PticiIzhod"));

        Obj("Ptici").SendMessage("Skrij");
        Assert.False(Obj("Ptic1").renderer.enabled || Obj("Ptic3").renderer.enabled);

        Make("NavodiloFlare", typeof(Animation));
        Make("Navodilo1", typeof(Animation));
        Make("PrstFlare", typeof(Renderer));
        var finger = Make("Prst", typeof(Prst), typeof(Renderer), typeof(Animation));
        Host.Frame();
        Assert.True(finger.renderer.enabled);
        globalne.stanje = 2;
        Host.Frame();
        Assert.False(finger.renderer.enabled || Obj("PrstFlare").renderer.enabled);
        Assert.True(Obj("Navodilo1").animation.IsPlaying("NavodiloFadeOut"));
    }
}
