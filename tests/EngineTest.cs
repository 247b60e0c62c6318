using System;
using UnityEngine;
using Xunit;

// The tests share the engine stand-in's state, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Puts the engine stand-in back before each test, and finds scripts on the scene's objects.</summary>
public abstract class EngineTest
{
    protected EngineTest() => Host.Reset();

    protected static GameObject Obj(string name) => GameObject.Find(name);
    protected static T Script<T>(string name) where T : Component => Obj(name).GetComponent<T>();
    protected static GameObject Make(string name, params Type[] components) => Host.Make(name, components);
    protected static AudioSource Sound(int index) => (AudioSource)Obj("AudioKontroler").GetComponents(typeof(AudioSource))[index];
    protected static void Set(Component script, string field, object value) => script.GetType().GetField(field).SetValue(script, value);

    /// <summary>The music player with its two tracks.</summary>
    protected static GameObject Soundtrack()
    {
        var track = Make("Soundtrack", typeof(Soundtrack), typeof(Animation));
        Host.Make("PrvaPesem", track.transform, typeof(AudioSource));
        Host.Make("DrugaPesem", track.transform, typeof(AudioSource));
        return track;
    }

    /// <summary>A level scene built and run for one frame, with the opening clip over.</summary>
    protected static GlobalneSpremenljivke PlayLevel(int scene)
    {
        Level.Build(scene);
        Host.Frame();
        var tema = Obj("GlobalnaTema");
        tema.SendMessage("NastaviNiPavze");
        tema.SendMessage("dovoliPavzo");
        return Script<GlobalneSpremenljivke>("GlobalneSpremenljivke");
    }

    /// <summary>A touch that begins on the object, then a frame with no touch.</summary>
    protected static void PressAndRelease(GameObject target)
    {
        Host.Touches(Host.TouchOn(target, TouchPhase.Began));
        Host.Frame();
        Host.Touches();
        Host.Frame();
    }
}
