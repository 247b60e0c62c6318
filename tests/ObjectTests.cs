using System.Linq;
using UnityEngine;
using Xunit;

public class ObjectTests : EngineTest
{
    [Fact]
    public void J45_IceAndFire()
    {
        PlayLevel(5);
        var block = Make("LedBlok", typeof(Renderer));
        var ice = Host.Make("Led", block.transform, typeof(Led), typeof(BoxCollider), typeof(Animation));
        var pieces = Enumerable.Range(1, 4).Select(i => Host.Make("Koscek" + i, ice.transform,
            typeof(BoxCollider), typeof(Rigidbody), typeof(Renderer), typeof(koscekLedu))).ToArray();
        foreach (var p in pieces) p.rigidbody.useGravity = false;
        var fire = Make("Ogenj", typeof(BoxCollider)).collider;
        Host.Frame();
        float Alpha() => block.renderer.material.color.a;

        ice.SendMessage("Zlomi");
        Assert.Equal(1f, Alpha());
        ice.SendMessage("OnTriggerEnter", fire);
        Assert.True(ice.animation.IsPlaying("ZlomLedu"));
        ice.SendMessage("Zlomi");
        ice.SendMessage("OnTriggerExit", fire);
        Assert.False(ice.animation.isPlaying);
        ice.SendMessage("Zlomi");
        Assert.Equal(0.7f, Alpha(), 4);
        ice.SendMessage("OnTriggerEnter", fire);
        ice.SendMessage("Zlomi");
        ice.SendMessage("Zlomi");
        Assert.Equal(0.1f, Alpha(), 4);
        Assert.True(ice.collider.enabled);

        ice.SendMessage("Zlomi");
        Assert.False(ice.collider.enabled || block.renderer.enabled || ice.animation.isPlaying);
        Assert.Equal(LayerMask.NameToLayer("Neodvisen"), block.layer);
        Assert.All(pieces, p => Assert.True(p.transform.parent == null && p.rigidbody.useGravity && !p.collider.enabled));
        Assert.Equal(9.5f, pieces[0].transform.position.z);
        Assert.Equal(new Vector3(0, 0, 2), pieces[0].rigidbody.angularVelocity);

        Host.Frame(110);
        Assert.True(pieces[0].renderer.enabled);
        Host.Frame(15);
        Assert.DoesNotContain(pieces, p => p.renderer.enabled);
    }

    [Fact]
    public void Hat_meets_a_box_or_the_fire_and_the_fire_goes_out_on_death()
    {
        var globalne = PlayLevel(5);
        var flame = Make("Ogenj", typeof(Ogenj), typeof(ParticleAnimator), typeof(Renderer), typeof(BoxCollider));
        var torch = Make("TOgenj", typeof(ParticleEmitter), typeof(BoxCollider));
        var hat = Make("Klobuk", typeof(Klobuk), typeof(BoxCollider));
        Host.Frame();
        flame.renderer.enabled = flame.collider.enabled = false;
        flame.SetActive(false);

        var box = Make("Skatla", typeof(Rigidbody), typeof(BoxCollider));
        box.rigidbody.velocity = new Vector3(40, 0, 0);
        hat.SendMessage("OnTriggerEnter", box.collider);
        Assert.Equal(Vector3.zero, box.rigidbody.velocity);
        Assert.True(Obj("Glava").animation.IsPlaying("glavaJezen"));
        hat.SendMessage("OnTriggerEnter", torch.collider);
        Assert.True(flame.activeSelf && flame.renderer.enabled && flame.collider.enabled);

        foreach (var (stanje, force) in new[] { (1, new Vector3(0, 200, 0)), (2, new Vector3(200, 0, 0)), (3, new Vector3(0, -200, 0)), (4, new Vector3(-200, 0, 0)) })
        {
            globalne.stanje = stanje;
            Host.Frame();
            Assert.Equal(force, flame.GetComponent<ParticleAnimator>().force);
        }

        globalne.mrtev = true;
        Host.Frame();
        Assert.False(torch.particleEmitter.emit || flame.activeSelf);
    }

    [Fact]
    public void J46_Box()
    {
        PlayLevel(5);
        var body = Make("SkatlaTelo", typeof(Rigidbody), typeof(BoxCollider));
        var box = Host.Make("Skatla", body.transform, typeof(Skatla), typeof(BoxCollider), typeof(Renderer));
        Host.Frame();
        Assert.Equal(0.3f, body.collider.material.dynamicFriction);
        Assert.Equal(PhysicMaterialCombine.Maximum, box.collider.material.frictionCombine);
        box.SendMessage("OnTriggerEnter", Obj("GlavaOkvir").collider);
        Host.Frame();
        Assert.Equal(0f, body.collider.material.dynamicFriction);
        body.rigidbody.velocity = new Vector3(50, 50, 0);
        Host.Frame();
        Assert.Equal(0.3f, body.collider.material.dynamicFriction);

        var legs = Obj("NogePodaljsek").collider;
        box.SendMessage("OnTriggerEnter", legs);
        Assert.Equal(30f, body.rigidbody.mass);
        Assert.Equal(RigidbodyConstraints.FreezeRotation | RigidbodyConstraints.FreezePositionZ, body.rigidbody.constraints);
        box.transform.rotation = Quaternion.Euler(0, 0, 45);
        box.SendMessage("OnTriggerStay", legs);
        Assert.Equal(3f, body.rigidbody.mass);
        box.SendMessage("OnTriggerEnter", legs);
        Assert.Equal(3f, body.rigidbody.mass);
        box.transform.rotation = Quaternion.Euler(0, 0, 90);
        box.SendMessage("OnTriggerStay", Obj("Noge").collider);
        Assert.Equal(30f, body.rigidbody.mass);
        box.SendMessage("OnTriggerStay", Obj("GlavaOkvir").collider);
        Assert.Equal(30f, body.rigidbody.mass);
        box.SendMessage("OnTriggerExit", legs);
        Assert.Equal(3f, body.rigidbody.mass);
        Assert.Equal(RigidbodyConstraints.FreezeRotationX | RigidbodyConstraints.FreezeRotationY | RigidbodyConstraints.FreezePositionZ, body.rigidbody.constraints);

        var lift = Make("Dvigalo", typeof(BoxCollider)).collider;
        box.SendMessage("OnTriggerStay", lift);
        Assert.True(box.GetComponent<Skatla>().jeNaDvigalu);
        box.SendMessage("OnTriggerExit", lift);
        Assert.False(box.GetComponent<Skatla>().jeNaDvigalu);
    }

    [Fact]
    public void J47_SliderAndCart()
    {
        var globalne = PlayLevel(5);
        var lever = Make("Rocica", typeof(Rocica), typeof(BoxCollider));
        var slider = Make("Drsnik", typeof(Rigidbody));
        var handle = Host.Make("Rocica2", slider.transform, typeof(Rocica2), typeof(BoxCollider));
        var cart = Make("Vozicek", typeof(Rigidbody));
        var cartBody = Host.Make("KaroserijaCollider", cart.transform, typeof(KaroserijaCollider), typeof(BoxCollider));
        Host.Frame();
        lever.SendMessage("OnTriggerEnter", Obj("GlavaOkvir").collider);
        Assert.False(globalne.naRocici);
        lever.SendMessage("OnTriggerEnter", Obj("Glava").collider);
        Assert.True(globalne.naRocici);

        Assert.True(slider.rigidbody.isKinematic);
        handle.SendMessage("OnTriggerEnter", Obj("Glava").collider);
        Assert.True(slider.rigidbody.isKinematic);
        globalne.pritisnjenDesni = true;
        handle.SendMessage("OnTriggerStay", Obj("GlavaOkvir").collider);
        Host.Frame();
        Assert.False(slider.rigidbody.isKinematic);
        handle.SendMessage("OnTriggerEnter", Obj("NogePodaljsek").collider);
        Assert.True(slider.rigidbody.isKinematic);

        globalne.staraNaprava = false;
        slider.rigidbody.velocity = new Vector3(80, 0, 0);
        Host.Frame();
        Assert.True(Sound(16).isPlaying);
        slider.rigidbody.velocity = new Vector3(60, 0, 0);
        Host.Frame();
        Assert.False(Sound(16).isPlaying);

        Assert.Equal(RigidbodyConstraints.FreezeAll, cart.rigidbody.constraints);
        globalne.naVozicku = true;
        Host.Frame();
        Assert.Equal(RigidbodyConstraints.FreezeRotation | RigidbodyConstraints.FreezePositionY | RigidbodyConstraints.FreezePositionZ, cart.rigidbody.constraints);
        cartBody.SendMessage("OnTriggerEnter", Obj("Glava").collider);
        Assert.True(globalne.poriva);
        cartBody.SendMessage("OnTriggerExit", Obj("Glava").collider);
        Assert.False(globalne.poriva);
    }

    [Fact]
    public void J48_MovingPlatforms()
    {
        var platforms = new[] { ("mestoPodlaga4", 0f), ("mestoPodlaga2", 6f), ("mestoPodlaga3", 3f) }
            .Select(p => (Make(p.Item1, typeof(EnBlokSkripta), typeof(Animation)), p.Item2)).ToArray();
        var single = Make("mestoPodlaga1", typeof(GorInDolSkriptaEna), typeof(Animation));
        Host.Frame();
        foreach (var (platform, time) in platforms)
        {
            platform.SendMessage("nastaviHitrost");
            var clip = platform.animation["GorInDolAnimacija"];
            Assert.Equal((0.7f, time), (clip.speed, clip.time));
            clip.speed = 1;
            clip.time = 1;
            platform.SendMessage("nastaviHitrost");
            Assert.Equal((1f, 1f), (clip.speed, clip.time));
        }
        single.SendMessage("nastaviHitrost");
        Assert.Equal((0.7f, 7.5f), (single.animation["GorInDolAnimacijaEna"].speed, single.animation["GorInDolAnimacijaEna"].time));
    }
}
