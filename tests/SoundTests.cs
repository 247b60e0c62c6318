/*
 * Checks the sound scripts: AudioKontroler's numbered codes and blocking, the pitch of the star
 * sound, the Soundtrack player across scene loads, and EGUI's outlined labels. Sources() returns
 * the AudioSources on AudioKontroler in component order so that tests can index them.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class SoundTests : EngineTest
{
    static AudioSource[] Sources() => Obj("AudioKontroler").GetComponents(typeof(AudioSource)).Cast<AudioSource>().ToArray();

    [Fact]
    public void J21_SoundEffects()
    {
        var globalne = PlayLevel(5);
        var audio = Script<AudioKontroler>("AudioKontroler");
        var sources = Sources();
        globalne.staraNaprava = false;
        // Codes 111 to 127 map one to one onto the 17 sources: code c starts only source c − 111.
        for (int code = 111; code <= 127; code++)
        {
            foreach (var s in sources) s.Stop();
            audio.Predvajaj(code);
            Assert.Equal(new[] { code - 111 }, Enumerable.Range(0, 17).Where(i => sources[i].isPlaying));
        }
        // Per the assert, ELEKTRIKA and SLIDER are sources 9 and 16, and Ustavi stops them.
        audio.Ustavi(audio.ELEKTRIKA);
        audio.Ustavi(audio.SLIDER);
        Assert.False(sources[9].isPlaying || sources[16].isPlaying);

        // With staraNaprava set, SLIDER no longer plays. After Blokiraj(true), even GUMB on source
        // 0 stays silent.
        globalne.staraNaprava = true;
        audio.Predvajaj(audio.SLIDER);
        Assert.False(sources[16].isPlaying);
        audio.Blokiraj(true);
        audio.Predvajaj(audio.GUMB);
        Assert.False(sources[0].isPlaying);
    }

    [Fact]
    public void Star_sound_rises_with_the_stars_and_cheers_at_three()
    {
        var globalne = PlayLevel(5);
        var audio = Script<AudioKontroler>("AudioKontroler");
        var sources = Sources();
        // Source 3 plays at pitch 1, 1.2 and 1.5 for 1, 2 and 3 stars, and source 6 starts only at
        // 3 stars.
        foreach (var (stars, pitch) in new[] { (1, 1f), (2, 1.2f), (3, 1.5f) })
        {
            globalne.pobraneZvezdice = stars;
            audio.Predvajaj(audio.POBRANA_ZVEZDICA);
            Assert.Equal(pitch, sources[3].pitch);
            Assert.Equal(stars == 3, sources[6].isPlaying);
        }
    }

    [Fact]
    public void J22_Music()
    {
        // With NAZADNJE_PREDVAJANA at 1 the second song starts. When it stops, the first song
        // follows and the preference becomes 0.
        PlayerPrefs.SetInt("NAZADNJE_PREDVAJANA", 1);
        var track = Soundtrack();
        Host.Frame();
        var first = Script<AudioSource>("PrvaPesem");
        var second = Script<AudioSource>("DrugaPesem");
        Assert.True(second.isPlaying && !first.isPlaying);
        second.Stop();
        Host.Frame();
        Assert.True(first.isPlaying);
        Assert.Equal(0, PlayerPrefs.GetInt("NAZADNJE_PREDVAJANA"));
        var music = track.GetComponent<Soundtrack>();
        // PlayPauseSoundtrack toggles: the first call pauses the playing song and the second
        // resumes it.
        music.PlayPauseSoundtrack();
        Assert.False(first.isPlaying);
        music.PlayPauseSoundtrack();
        Assert.True(first.isPlaying);

        // A second Soundtrack is made on loading scene 5, yet only the original object named
        // Soundtrack remains, and it fades out. Scene 75 fades it back in.
        Application.LoadLevel(5);
        Soundtrack();
        Host.Frame();
        Assert.True(track.animation.IsPlaying("fadeOutSound"));
        Assert.Single(GameObject.FindGameObjectsWithTag("Untagged"), o => o.name == "Soundtrack");
        Assert.True(Obj("Soundtrack") == track);
        Application.LoadLevel(75);
        Host.Frame();
        Assert.True(track.animation.IsPlaying("fadeInSound"));

        // Once BLOKIRAJ_ZVOK is set, a song that ends is not followed by another.
        PlayerPrefs.SetInt("BLOKIRAJ_ZVOK", 1);
        first.Stop();
        Host.Frame();
        Assert.False(first.isPlaying || second.isPlaying);
    }

    [Fact]
    public void J23_OutlinedText()
    {
        var style = new GUIStyle();
        style.normal.textColor = Color.white;
        var outline = new Color(0.1f, 0.2f, 0.3f, 1);
        var inside = new Color(0.8f, 0.8f, 0.8f, 1);
        // Each call draws five labels: offsets of 1 left, right, up and down in the outline
        // colour, then the centre. Without an inside colour the centre keeps the style's white;
        // with one, it uses that colour.
        EGUI.DrawOutline(new Rect(10, 20, 5, 5), "2x", style, outline);
        EGUI.DrawOutline(new Rect(10, 20, 5, 5), "2x", style, outline, inside);
        var offsets = GUI.labels.Select(l => (l.position.x, l.position.y)).ToArray();
        var around = new[] { (9f, 20f), (11f, 20f), (10f, 19f), (10f, 21f), (10f, 20f) };
        Assert.Equal(around.Concat(around), offsets);
        Assert.All(GUI.labels.Take(4).Concat(GUI.labels.Skip(5).Take(4)), l => Assert.Equal(outline, l.color));
        Assert.Equal(Color.white, GUI.labels[4].color);
        Assert.Equal(inside, GUI.labels[9].color);
        Assert.All(GUI.labels, l => Assert.Equal("2x", l.text));
    }
}
