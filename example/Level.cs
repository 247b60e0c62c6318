using System;
using UnityEngine;

/// <summary>
/// Unity's part for a level scene (3-74): the objects that the level scripts look up by name, with
/// their components and the game's scripts on them, laid out for the camera tagged MainCamera.
/// </summary>
public static class Level
{
    static GameObject Make(string name, params Type[] components) => Host.Make(name, components);

    static GameObject Button(string name, float x, float y, Transform parent, params Type[] scripts)
    {
        var b = Host.Make(name, parent, typeof(BoxCollider), typeof(Renderer));
        foreach (var s in scripts) b.AddComponent(s);
        b.transform.position = new Vector3(x, y, 0);
        b.transform.localScale = new Vector3(60, 60, 1);
        return b;
    }

    public static void Build(int scene)
    {
        Application.loadedLevel = scene;
        var mainCamera = Make("Main Camera", typeof(Camera));
        mainCamera.tag = "MainCamera";
        mainCamera.transform.position = new Vector3(0, 0, -90);
        Make("CameraSpodnja", typeof(Camera)).transform.position = new Vector3(0, 0, -90);

        Make("Baza", typeof(Baza));
        var audio = Make("AudioKontroler", typeof(AudioKontroler));
        for (int i = 0; i < 17; i++) audio.AddComponent<AudioSource>();
        Make("GlobalneSpremenljivke", typeof(GlobalneSpremenljivke), typeof(EGUI));
        Make("GlobalnaTema", typeof(GlobalnaTema), typeof(Animation));
        Make("Tema", typeof(Tema), typeof(Animation));
        Make("IgralnaPovrsina", typeof(DovoljenjeRotacije), typeof(Animation));

        var glava = Make("Glava", typeof(Glava), typeof(Rigidbody), typeof(BoxCollider), typeof(Renderer), typeof(Animation));
        Host.Make("Brki", glava.transform, typeof(Brki), typeof(Renderer), typeof(Animation));
        var okvir = Make("GlavaOkvir", typeof(GlavaOkvir), typeof(Rigidbody), typeof(BoxCollider));
        var noge = Make("Noge", typeof(Noge), typeof(Rigidbody), typeof(BoxCollider), typeof(Renderer), typeof(Animation));
        Make("NogePodaljsek", typeof(NogePodaljsek), typeof(Rigidbody), typeof(BoxCollider));
        glava.layer = okvir.layer = noge.layer = 19;
        glava.transform.position = okvir.transform.position = new Vector3(0, 30, 0);
        glava.transform.localScale = okvir.transform.localScale = noge.transform.localScale = new Vector3(40, 40, 1);
        Make("Ptici", typeof(Ptici), typeof(Animation));
        for (int i = 1; i <= 3; i++) Make("Ptic" + i, typeof(Renderer));

        Host.Make("Deska", Make("Gumbi").transform, typeof(Renderer));
        Make("ReadyBar", typeof(ReadyBar), typeof(Animation));
        Make("ReadyBarPolnilo", typeof(Renderer));
        Make("TrenutniLevel", typeof(TrenutniLevel), typeof(TextMesh), typeof(Renderer));
        Button("GumbLevo", -100, -250, null, typeof(GumbLevo));
        Button("GumbDesno", 100, -250, null, typeof(GumbDesno));
        Button("GumbSkok", 0, -250, null);
        Button("GumbObratLevo", -100, -150, null, typeof(GumbObratLevo));
        Button("GumbObratDesno", 100, -150, null, typeof(GumbObratDesno));

        Make("MeniPavze", typeof(MeniPavze));
        Make("MeniPavzeOkvir", typeof(Renderer));
        Button("GumbContinueS", -100, 100, null, typeof(GumbContinue));
        Button("GumbRestartS", 0, 100, null, typeof(GumbRestartKS));
        Button("GumbMenuS", 100, 100, null, typeof(GumbMenu));
        var konec = Make("MeniKonec", typeof(MeniKonec)).transform;
        Button("GumbNextKS", 100, 0, konec, typeof(GumbNextKS));
        Button("GumbRestartKS", 0, 0, konec, typeof(GumbRestartKS));
        Button("GumbMenu", -100, 0, konec, typeof(GumbMenu));

        if (scene < 27)
            Make("ParticleSystem1", typeof(ParticleEmitter), typeof(ParticleAnimator));
        else
            foreach (var mreza in new[] { "Mreza", "MrezaVmes", "MrezaZadaj" }) Make(mreza);

        Make("Zvezdica", typeof(Zvezdica), typeof(SphereCollider), typeof(Animation)).transform.position = new Vector3(80, 30, 0);
        Make("Vrata", typeof(Vrata), typeof(BoxCollider)).transform.position = new Vector3(150, 30, 0);
    }
}
