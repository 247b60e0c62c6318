/*
 * Checks screen-dependent setup: the device type chosen from the screen ratio, camera sizes and
 * positions, layout of the level's boards and bars, memory-based resolution, and the level title.
 * Tests set the fake screen with Host.Reset or Screen.width/height, and the scene with
 * Application.loadedLevel, before making the scripts. They then run a frame and read cameras,
 * transforms and PlayerPrefs.
 */
using UnityEngine;
using Xunit;

public class ScreenTests : EngineTest
{
    [Fact]
    public void J16_LevelSetUp()
    {
        // The preferences are written before PlayLevel so the level reads them as it starts. They
        // come back as steviloDiamantov 2 and jeSobaNareta true.
        PlayerPrefs.SetInt("STEVILO_POBRANIH_DIAMANTOV", 2);
        PlayerPrefs.SetInt("SOBA_2", 1);
        var globalne = PlayLevel(5);
        // Type 3 and the camera sizes 558 and 294.8 are the same as the 1080x1920 row of the
        // theory below.
        Assert.Equal(3, globalne.tipNaprave);
        var lower = Obj("CameraSpodnja").camera;
        Assert.Equal(558f, lower.orthographicSize);
        Assert.Equal(new Vector3(1, -77, -90), lower.transform.position);
        var main = Obj("Main Camera").camera;
        Assert.Equal(0.43f, main.rect.y);
        Assert.Equal(294.8f, main.orthographicSize);
        Assert.True(AdvertisementHandler.shown && Obj("TrenutniLevel").renderer.enabled);
        Assert.Equal(new Vector3(730, 650, 1), Obj("Deska").transform.localScale);
        Assert.Equal(-379f, Obj("Deska").transform.localPosition.y);
        Assert.Equal(592f, Obj("ReadyBarPolnilo").transform.localScale.x);
        Assert.Equal(153.9f, Obj("MeniPavzeOkvir").transform.localPosition.y);
        var particles = Obj("ParticleSystem1").particleEmitter;
        Assert.True(particles.emit && particles.minEmission == 5 && particles.maxEmission == 15);
        Assert.Equal(new Vector3(0, -400, 0), Physics.gravity);
        Assert.Equal(2, globalne.steviloDiamantov);
        Assert.True(globalne.jeSobaNareta);
        Assert.False(Obj("GumbObratLevo").renderer.enabled || Obj("GumbObratDesno").collider.enabled);
    }

    [Theory]
    [InlineData(1000, 1500, 1, false, false, 480, 285)]
    [InlineData(1000, 1520, 1, false, false, 480, 285)]
    [InlineData(600, 1000, 2, true, true, 520, 287)]
    [InlineData(1080, 1920, 3, true, true, 558, 294.8f)]
    [InlineData(768, 1024, 4, false, false, 425, 293)]
    [InlineData(1000, 1540, 5, true, false, 490, 287)]
    [InlineData(800, 1280, 6, true, false, 508, 287)]
    public void Device_type_is_the_nearest_ratio_and_a_tie_keeps_the_earlier(int width, int height, int type, bool ads, bool title, float lowerSize, float mainSize)
    {
        Host.Reset(width, height);
        var globalne = PlayLevel(5);
        Assert.Equal(type, globalne.tipNaprave);
        Assert.Equal(ads, AdvertisementHandler.shown);
        Assert.Equal(title, Obj("TrenutniLevel").renderer.enabled);
        Assert.Equal(lowerSize, Obj("CameraSpodnja").camera.orthographicSize);
        Assert.Equal(mainSize, Obj("Main Camera").camera.orthographicSize);
    }

    [Theory]
    [InlineData(30, 13, 12)]
    [InlineData(60, 15, -1)]
    public void Grid_layers_are_ordered_per_chapter(int scene, float mreza, float vmes)
    {
        PlayLevel(scene);
        Assert.Equal(mreza, Obj("Mreza").transform.localPosition.z);
        Assert.Equal(vmes, Obj("MrezaVmes").transform.localPosition.z);
        Assert.Equal(11f, Obj("MrezaZadaj").transform.localPosition.z);
    }

    [Fact]
    public void J17_CameraFit()
    {
        // For scene 1 at 800x1280 only the lower camera is fitted, to 516. vrniZgornje and
        // vrniSpodnje return +516 and −516.
        Host.Reset(800, 1280);
        Application.loadedLevel = 1;
        Make("CameraSpodnja", typeof(Camera));
        var fit = Make("Razmerja", typeof(Razmerja)).GetComponent<Razmerja>();
        Host.Frame();
        Assert.Equal(516f, Obj("CameraSpodnja").camera.orthographicSize);
        Assert.Equal(516f, fit.vrniZgornje());
        Assert.Equal(-516f, fit.vrniSpodnje());

        // For scene 5 at 1080x1920 both cameras are fitted, and the lower camera is also raised to
        // y 33.3333.
        Host.Reset(1080, 1920);
        Application.loadedLevel = 5;
        Make("Main Camera", typeof(Camera));
        Make("CameraSpodnja", typeof(Camera));
        Make("Razmerja", typeof(Razmerja));
        Host.Frame();
        Assert.Equal(580f, Obj("CameraSpodnja").camera.orthographicSize);
        Assert.Equal(33.3333f, Obj("CameraSpodnja").transform.position.y);
        Assert.Equal(360.4667f, Obj("Main Camera").camera.orthographicSize);
    }

    [Theory]
    [InlineData(640, 1136, 579)]
    [InlineData(768, 1024, 420)]
    [InlineData(500, 750, 480)]
    public void Camera_fit_takes_the_nearest_entry_of_its_table(int width, int height, float size)
    {
        Host.Reset(width, height);
        Application.loadedLevel = 0;
        Make("CameraSpodnja", typeof(Camera));
        Make("Razmerja", typeof(Razmerja));
        Host.Frame();
        Assert.Equal(size, Obj("CameraSpodnja").camera.orthographicSize);
    }

    [Theory]
    [InlineData(typeof(popravekKameraMainMenu), 1000, 1500, 480, 0)]
    [InlineData(typeof(popravekKameraUvodnaanimacija), 600, 1000, 520, 0)]
    [InlineData(typeof(popravekKameraLevelSelect), 1080, 1920, 558, -558)]
    [InlineData(typeof(popravekKameraIzbiraSvetov), 768, 1024, 480, -481)]
    [InlineData(typeof(popravekKameraLevelSelect), 1000, 1540, 490, -490)]
    [InlineData(typeof(popravekKameraIzbiraSvetov), 800, 1280, 508, -508)]
    public void J18_CameraFitPerScreen(System.Type script, int width, int height, float size, float boardY)
    {
        Host.Reset(width, height);
        Make("CameraSpodnja", typeof(Camera));
        var board = Make("Deska");
        Make("Popravek", script);
        Host.Frame();
        Assert.Equal(size, Obj("CameraSpodnja").camera.orthographicSize);
        Assert.Equal(boardY, board.transform.position.y);
    }

    [Fact]
    public void J19_Resolution()
    {
        // With 500 of memory the screen becomes 702x1248, and timeScale is still 0 after
        // Host.Frame(45). One more frame restores it to 1.
        SystemInfo.systemMemorySize = 500;
        Make("Resolucija", typeof(PrilagajanjeResolucije));
        Host.Frame(45);
        Assert.Equal((702, 1248), (Screen.width, Screen.height));
        Assert.Equal(0f, Time.timeScale);
        Host.Frame();
        Assert.Equal(1f, Time.timeScale);

        // Coming from the menu (PrihajamIzMenija set) in scene 1, the 1080x1920 screen is again
        // reduced to 702x1248, and timeScale is 1 after a single frame.
        Application.LoadLevel(1);
        Screen.width = 1080;
        Screen.height = 1920;
        PlayerPrefs.SetInt("PrihajamIzMenija", 1);
        Make("Resolucija", typeof(PrilagajanjeResolucije));
        Host.Frame();
        Assert.Equal((702, 1248), (Screen.width, Screen.height));
        Assert.Equal(1f, Time.timeScale);
    }

    [Theory]
    [InlineData(449, 594, 1056)]
    [InlineData(629, 702, 1248)]
    [InlineData(999, 864, 1536)]
    [InlineData(1000, 1080, 1920)]
    public void Resolution_scale_follows_the_memory_bands(int memory, int width, int height)
    {
        SystemInfo.systemMemorySize = memory;
        Make("Resolucija", typeof(PrilagajanjeResolucije));
        Host.Frame();
        Assert.Equal((width, height), (PlayerPrefs.GetInt("NovaSirina"), PlayerPrefs.GetInt("NovaVisina")));
    }

    [Theory]
    [InlineData(29, "- Level 3  Chapter 2 -", -163)]
    [InlineData(14, "- Level 12  Chapter 1 -", -171)]
    [InlineData(74, "- Level 24  Chapter 3 -", -171)]
    [InlineData(80, "- Level 0  Chapter 0 -", -163)]
    public void J20_LevelTitle(int scene, string text, float x)
    {
        Application.loadedLevel = scene;
        var title = Make("TrenutniLevel", typeof(TextMesh), typeof(TrenutniLevel));
        Host.Frame();
        Assert.Equal(text, title.GetComponent<TextMesh>().text);
        Assert.Equal(x, title.transform.position.x);
    }
}
