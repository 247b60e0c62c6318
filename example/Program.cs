using System;
using UnityEngine;

// Plays room 3 (scene 5) on a 1080x1920 screen as Unity would drive it, printing what the game's
// scripts computed at each step.
Host.Reset(1080, 1920);
Level.Build(5);
Host.Frame();
var globalne = (GlobalneSpremenljivke)GameObject.Find("GlobalneSpremenljivke").GetComponent("GlobalneSpremenljivke");
var baza = (Baza)GameObject.Find("Baza").GetComponent("Baza");
var glava = GameObject.Find("Glava");
Console.WriteLine($"Scene {Application.loadedLevel}: device type {globalne.tipNaprave}, ads shown: {AdvertisementHandler.shown}, " +
                  $"title \"{GameObject.Find("TrenutniLevel").GetComponent<TextMesh>().text}\"");

var tema = GameObject.Find("GlobalnaTema");
tema.SendMessage("NastaviNiPavze");
tema.SendMessage("dovoliPavzo");
Console.WriteLine($"Opening clip over: paused {globalne.jePavza}, pause allowed {globalne.dovoljenjePavze}");

Host.Hold("right");
Host.Frame(10);
Console.WriteLine($"Right arrow held: head velocity {glava.rigidbody.velocity}, smer {globalne.smer} ({(globalne.smer == 0 ? "right" : "left")}), facing {globalne.smerLudeka}");
Host.Release("right");
Host.Frame();
Console.WriteLine($"Right arrow released: head velocity {glava.rigidbody.velocity}");

GameObject.Find("Zvezdica").SendMessage("OnTriggerStay", glava.collider);
Console.WriteLine($"Head in the star: stars collected {globalne.pobraneZvezdice}, moustache clip brki12 playing: {GameObject.Find("Brki").animation.IsPlaying("brki12")}");

GameObject.Find("Vrata").SendMessage("OnTriggerStay", glava.collider);
Host.Frame();
Console.WriteLine($"Head in the exit: room 3 solved {baza.JeSobaNareta(3)} with {baza.DobiZvezdice(3)} star(s), room 4 unlocked {baza.JeSobaOdklenjena(4)}");
Console.WriteLine($"End menu shown: {GameObject.Find("GumbNextKS").renderer.enabled}, game over {globalne.jeKonecIgre}, time scale {Time.timeScale}");

Host.Hold(KeyCode.Menu);
Host.Frame();
Console.WriteLine($"Menu key: scene {Application.loadedLevel} loaded, ads shown: {AdvertisementHandler.shown}");
