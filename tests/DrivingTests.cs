/*
 * Driving, a level scene (jobs 18 to 23): truck spawn and respawn pose, pause menu, cargo and
 * swamp, race timer, horn and rain lightning, lights, flares and gizmo, scroll arrows, novice
 * guide and UI gradient. Then the rules they rest on: the lagging respawn point, the swamp only
 * for the player, the clock in the pause, the horn's restart, no rain, arrow bounds, the tint.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Each test wires a component's fields while its object is still inactive and activates it last,
/// so the component's start-up code runs with every field already set.
/// </summary>
public class DrivingTests : EngineTest
{
    /// <summary>
    /// BuildLevel sets this on every level load. After Retry or NextLv it names the new scene's
    /// Pause, while a copy kept earlier in a local still names the old one.
    /// </summary>
    Pause _pause;

    /// <summary>The host builds each level scene's pause canvas.</summary>
    void BuildLevel(Scene scene, LoadSceneMode mode)
    {
        GameObject canvas = Inactive("Canvas");
        _pause = canvas.AddComponent<Pause>();
        _pause.PauseMenu = Inactive("PauseMenu", canvas.transform);
        _pause.LoadingObj = Inactive("Loading", canvas.transform);
        // The loading object stays inactive under the canvas until the Pause shows it on a level
        // change, and its SceneLoader needs the slider attached before then.
        _pause.LoadingObj.AddComponent<SceneLoader>().sldProgress = Scenes.Make<Slider>("Progress", _pause.LoadingObj.transform);
        canvas.SetActive(true);
    }

    static TimerUp BuildTimer()
    {
        GameObject hud = Inactive("Timer");
        TimerUp timer = hud.AddComponent<TimerUp>();
        timer.textField = Scenes.Make<Text>("Text", hud.transform);
        hud.SetActive(true);
        return timer;
    }

    /// <summary>The spawned truck's horn; the truck prefab plays it on a child's AudioSource.</summary>
    static VehicleHorn BuildHorn()
    {
        // Parented to an inactive object, the truck stays inactive itself and serves as the
        // prefab. The spawner clones it, Unity names the copy "Truck(Clone)", and that copy's horn
        // is what gets returned.
        GameObject truck = Scenes.Make("Truck", Inactive("Prefabs").transform);
        VehicleHorn horn = truck.AddComponent<VehicleHorn>();
        horn.hornSource = Scenes.Make<AudioSource>("Speaker", truck.transform);
        // 88200 mono samples at 44100 Hz make a 2-second horn; the air-brake clip below is 1
        // second.
        horn.horn = AudioClip.Create("horn", 88200, 1, 44100, false);
        horn.airBrake = AudioClip.Create("airBrake", 44100, 1, 44100, false);
        GameObject root = Inactive("VehicleSpawner");
        VehicleSpawner spawner = root.AddComponent<VehicleSpawner>();
        // No TruckID is saved in these tests, so the one truck listed is the one expected to
        // spawn.
        spawner.vehicles = new[] { truck };
        spawner.spawnPoint = root.transform;
        root.SetActive(true);
        return GameObject.Find("Truck(Clone)").GetComponent<VehicleHorn>();
    }

    static RainLights BuildRain()
    {
        GameObject sky = Inactive("Lightning");
        RainLights rain = sky.AddComponent<RainLights>();
        rain.rLight = sky.AddComponent<Light>();
        // The light starts dark, so any nonzero intensity read in a test comes from a flash.
        rain.rLight.intensity = 0;
        rain.maxTime = 2;
        rain.minTime = 0.25f;
        rain.maxIntensity = 4;
        sky.SetActive(true);
        return rain;
    }

    static ScrollViewButton BuildScroll(float x)
    {
        GameObject root = Inactive("Scroll");
        ScrollViewButton scroll = root.AddComponent<ScrollViewButton>();
        scroll.leftButton = Scenes.Make<Button>("Left", root.transform);
        scroll.rightButton = Scenes.Make<Button>("Right", root.transform);
        // A GameObject created with the RectTransform type gets that transform in place of a plain
        // Transform, which makes the cast valid.
        scroll.PanelRectTransform = (RectTransform)new GameObject("Panel", typeof(RectTransform)).transform;
        scroll.PanelRectTransform.position = new Vector3(x, 0, 0);
        root.SetActive(true);
        return scroll;
    }

    /// <summary>
    /// Builds one quad per pair of neighbouring heights, with every vertex in one color, runs the
    /// gradient over the mesh and returns the triangle stream. With rows -10, 10, 30 there are two
    /// quads, -10 to 10 and 10 to 30, so height 10 occurs in both. Fewer than two rows gives an
    /// empty mesh.
    /// </summary>
    static List<UIVertex> Tint(UnityEngine.UI.Gradient gradient, Color color, params float[] rows)
    {
        VertexHelper vh = new VertexHelper();
        for (int i = 0; i + 1 < rows.Length; i++)
        {
            UIVertex[] quad = new UIVertex[4];
            for (int k = 0; k < 4; k++)
            {
                // Vertices 0 and 1 sit at the lower height and 2 and 3 at the upper, each at an x
                // equal to its index.
                quad[k].position = new Vector3(k, k < 2 ? rows[i] : rows[i + 1], 0);
                quad[k].color = color;
            }
            vh.AddUIVertexQuad(quad);
        }
        gradient.ModifyMesh(vh);
        List<UIVertex> stream = new List<UIVertex>();
        // The stream holds six vertices per quad, the corners of its two triangles.
        vh.GetUIVertexStream(stream);
        return stream;
    }

    static Color32 ColorAt(List<UIVertex> stream, float y)
    {
        // Takes the first vertex at exactly that height; the tested heights are whole numbers
        // passed in unchanged, so exact comparison matches. A height with no vertex gives a
        // default UIVertex, whose color is all zero, alpha included.
        return stream.Find(v => v.position.y == y).color;
    }

    [Fact]
    public void TruckSpawn_SavedTruckAtSpawnPoint_RespawnPoseStartsThere()
    {
        GameObject prefabs = Inactive("Prefabs");
        GameObject[] trucks = { Scenes.Make("Truck0", prefabs.transform), Scenes.Make("Truck1", prefabs.transform) };
        Transform spawnPoint = Scenes.Make("SpawnPoint", null).transform;
        spawnPoint.position = new Vector3(10, 1, -5);
        // Pitch and roll are nonzero, so the checks show that the whole rotation is copied.
        spawnPoint.eulerAngles = new Vector3(5, 15, 2);
        // Index 1 picks the second prefab, so only Truck1 is expected to be cloned.
        PlayerPrefs.SetInt("TruckID", 1);
        GameObject root = Inactive("VehicleSpawner");
        VehicleSpawner spawner = root.AddComponent<VehicleSpawner>();
        spawner.vehicles = trucks;
        spawner.spawnPoint = spawnPoint;
        root.SetActive(true);

        Assert.Null(GameObject.Find("Truck0(Clone)"));
        GameObject truck = GameObject.Find("Truck1(Clone)");
        Assert.Equal(spawnPoint.position, truck.transform.position);
        Assert.Equal(spawnPoint.eulerAngles, truck.transform.eulerAngles);
        // The prefabs carry no RecordResurgencePos, so the test expects spawning to add one to the
        // clone.
        RecordResurgencePos record = truck.GetComponent<RecordResurgencePos>();
        Engine.Frame();
        // After the first frame the respawn pose equals the spawn pose, full rotation included.
        // Later samples, tested in RecordResurgencePos_RespawnLagsOneSample_TakenPast10s_YawOnly,
        // keep only the yaw.
        Assert.Equal(spawnPoint.position, record.ResurgencePos);
        Assert.Equal(spawnPoint.eulerAngles, record.ResurgenceAngle);
    }

    [Fact]
    public void PauseMenu_FreezesTime_RetryNextLevelExitRestartIt()
    {
        // Subscribed before the load, so every level scene loaded in this test gets a pause
        // canvas: Level3, its reload on Retry, and Level4.
        SceneManager.sceneLoaded += BuildLevel;
        SceneManager.LoadScene("Level3");
        PlayerData.Instace.SetCurLevelIndex(3);
        // The Java side answers true to HasInterstitial and HasBanner through the Sdk table, so
        // the ad calls below are expected to go ahead.
        Sdk["HasInterstitial"] = true;
        Sdk["HasBanner"] = true;
        Pause first = _pause;

        first.SetPause();
        Assert.Equal(0f, Time.timeScale);
        Assert.True(first.PauseMenu.activeSelf);
        Assert.True(Logged("[Android] currentActivity.ShowInterstitial(pause, False)"));
        first.Resume();
        Assert.Equal(1f, Time.timeScale);
        Assert.False(first.PauseMenu.activeSelf);

        first.SetPause();
        first.Retry();
        Assert.Equal(1f, Time.timeScale);
        // Unity's overloaded == reports a destroyed object as null even though the C# reference is
        // not null. Assert.Null would therefore miss that Retry reloaded the scene and destroyed
        // this Pause.
        Assert.True(first == null);
        Assert.True(Logged("[Android] currentActivity.StartLevel(3)"));

        // From here on, _pause is the Pause of the reloaded Level3.
        _pause.SetPause();
        _pause.ShowLevelBeginInterstitial();
        Assert.Equal(1f, Time.timeScale);
        Assert.True(Logged("[Android] currentActivity.ShowBanner(48, main)"));

        _pause.SetPause();
        // NextLv goes from index 3 to 4. It saves Level4 as the scene to load and shows the
        // loading object, and after three frames Level4 is active.
        _pause.NextLv();
        Assert.Equal(1f, Time.timeScale);
        Assert.True(_pause.LoadingObj.activeSelf);
        Assert.Equal("Level4", PlayerPrefs.GetString("LevelSceneName"));
        Assert.Equal(4, PlayerData.Instace.CurLevelIndex);
        Assert.True(Logged("[Android] currentActivity.StartLevel(4)"));
        Frames(3);
        Assert.Equal("Level4", SceneManager.GetActiveScene().name);

        _pause.SetPause();
        // Exit is expected to end the pause and leave for the named scene, closing the ad and
        // asking for the main interstitial.
        _pause.Exit("Garage");
        Assert.Equal(1f, Time.timeScale);
        Assert.True(Logged("[Android] currentActivity.CloseAd(2)"));
        Assert.True(Logged("[Android] currentActivity.ShowInterstitial(main, False)"));
        Assert.Equal("Garage", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void CargoRecovery_AndSwampSlowsThePlayerUntilItLeaves()
    {
        GameObject truck = Inactive("Truck");
        truck.tag = "Player";
        VehicleController2017 drive = truck.AddComponent<VehicleController2017>();
        drive.enginePower = 300;
        Collider body = truck.AddComponent<Collider>();
        GameObject cargo = Scenes.Make("Cargo", truck.transform);
        cargo.transform.localPosition = new Vector3(0, 2, -1);
        ItemsRoot items = cargo.AddComponent<ItemsRoot>();
        Transform box = Scenes.Make<Item>("Box", cargo.transform).transform;
        box.localPosition = new Vector3(1, 0, 0);
        truck.SetActive(true);

        // After activation the cargo is detached and the box pushed and turned, while the truck
        // moves on to x 20.
        cargo.transform.SetParent(null);
        box.localPosition = new Vector3(2, -1, 0);
        box.localEulerAngles = new Vector3(0, 0, 90);
        truck.transform.position = new Vector3(20, 0, 0);
        // Recovery is expected to put the cargo back under the truck at local (0, -1, -1), not the
        // (0, 2, -1) it was built with. The box goes back to the local pose it had on activation.
        items.RecoverItemsPos();
        Assert.Same(truck.transform, cargo.transform.parent);
        Assert.Equal(new Vector3(0, -1, -1), cargo.transform.localPosition);
        Assert.Equal(new Vector3(1, 0, 0), box.localPosition);
        Assert.Equal(Vector3.zero, box.localEulerAngles);
        Engine.Frame(0.9f);
        Assert.Same(truck.transform, cargo.transform.parent);
        // The cargo is detached again between 0.9 and 1.1 seconds after recovery. Its world
        // position (20, -1, -1) is the truck's (20, 0, 0) plus the local (0, -1, -1).
        Engine.Frame(0.2f);
        Assert.Null(cargo.transform.parent);
        Assert.Equal(new Vector3(20, -1, -1), cargo.transform.position);

        GameObject swamp = Scenes.Make<SwampTrigger>("Swamp", null).gameObject;
        // SendMessage calls the trigger handlers directly with the truck's collider, so no physics
        // step is needed.
        swamp.SendMessage("OnTriggerEnter", body);
        Assert.Equal(100f, drive.enginePower);
        swamp.SendMessage("OnTriggerStay", body);
        Assert.Equal(100f, drive.brakePower);
        // Leaving restores engine power to the 300 it had before entering and sets brake power to
        // 0.
        swamp.SendMessage("OnTriggerExit", body);
        Assert.Equal(300f, drive.enginePower);
        Assert.Equal(0f, drive.brakePower);
    }

    [Fact]
    public void RaceTimer_Horn_RainLightningFlashesTwice()
    {
        // These 30 seconds pass before the timer exists. The 00:00 after its first frame shows
        // that it counts from its own start.
        Engine.Frame(30f);
        TimerUp timer = BuildTimer();
        Engine.Frame();
        Assert.Equal("00:00", timer.textField.text);
        Engine.Frame(65.5f);
        // 65.5 seconds is 1 minute 5.5 seconds, and the seconds show without the fraction: 01:05.
        Assert.Equal("01:05", timer.textField.text);

        VehicleHorn horn = BuildHorn();
        // The speaker is a child of the clone, not of the prefab, so the spawned truck has its own
        // AudioSource.
        Assert.Same(horn.transform, horn.hornSource.transform.parent);
        horn.HornOn();
        Assert.Same(horn.horn, horn.hornSource.clip);
        Assert.True(horn.hornSource.isPlaying);
        horn.HornOff();
        Assert.Same(horn.airBrake, horn.hornSource.clip);
        Assert.True(horn.hornSource.isPlaying);

        // A value of 3 turns the rain on; RainLights_WithoutRain_NeverFlash uses 0 for no rain.
        PlayerPrefs.SetInt("ShowCarRain", 3);
        RainLights rain = BuildRain();
        string flashes = "";
        foreach (float seconds in new[] { 1f / 60, 2f, 0.25f, 0.25f, 0.25f, 0.25f, 2f })
        {
            Engine.Frame(seconds);
            // The expected intensities are 0 and maxIntensity 4, which print as single digits, so
            // the string gets one character per frame.
            flashes += rain.rLight.intensity;
        }
        Assert.Equal("0404004", flashes);
    }

    [Fact]
    public void LightsAndFlaresFaceTheCamera_GizmoDrawn()
    {
        GameObject cam = Inactive("Main Camera");
        cam.tag = "MainCamera";
        cam.AddComponent<Camera>();
        // ExampleClass on the camera draws the gizmo checked at the end of this test.
        cam.AddComponent<ExampleClass>();
        cam.transform.position = new Vector3(10, 10, 0);
        GameObject lights = Inactive("Lights");
        LightManager manager = lights.AddComponent<LightManager>();
        manager.lighShaft = new[] { Scenes.Make<LightShaft>("Shaft", lights.transform) };
        GameObject flare = Inactive("Flare");
        flare.transform.position = new Vector3(10, 0, 10);
        FlareLookAt look = flare.AddComponent<FlareLookAt>();
        MeshRenderer mesh = flare.AddComponent<MeshRenderer>();
        CenterLensFlare lens = Scenes.Make<CenterLensFlare>("Lens", flare.transform);
        cam.SetActive(true);
        lights.SetActive(true);
        flare.SetActive(true);

        // The test never assigns the lights' target, yet after the first frame it is expected to
        // be the camera. SetTarget below sets the same transform.
        Engine.Frame();
        Assert.Same(cam.transform, manager.target);
        manager.SetTarget(cam.transform);
        flare.SendMessage("OnBecameVisible");
        Engine.Frame();
        // The shaft sits at the origin and the camera at (10, 10, 0). That direction rises 45
        // degrees while heading along +x, giving pitch -45 and yaw 90.
        Assert.Equal(new Vector3(-45, 90, 0), manager.lighShaft[0].transform.eulerAngles);
        // From the flare at (10, 0, 10), the camera lies along (0, 10, -10): 45 degrees up,
        // heading along -z, so pitch -45 and yaw 180.
        Assert.Equal(new Vector3(-45, 180, 0), flare.transform.eulerAngles);
        flare.SendMessage("OnBecameInvisible");
        cam.transform.position = new Vector3(0, 0, 0);
        Engine.Frame();
        // The camera moved while the flare was invisible, yet the flare kept its angles, so it
        // turns only while visible.
        Assert.Equal(new Vector3(-45, 180, 0), flare.transform.eulerAngles);

        // The message goes to the Lens child, but the expected change is on the parent flare's
        // MeshRenderer.
        lens.gameObject.SendMessage("OnBecameInvisible");
        Assert.False(mesh.enabled);
        Assert.False(lens.visible);
        lens.gameObject.SendMessage("OnBecameVisible");
        Assert.True(mesh.enabled);
        Assert.True(lens.visible);

        // This engine logs gizmos as text, and the expected line embeds Color.yellow's own string
        // form.
        cam.SendMessage("OnDrawGizmos");
        Assert.True(Logged("[Gizmos] sphere at (100.0, 100.0, 0.3) radius 0.1 " + Color.yellow));
    }

    [Fact]
    public void ScrollArrows_NoviceGuide_GradientBottomToTop()
    {
        // At x 100 only the left arrow is expected to show, matching the bounds checked in
        // ScrollViewButton_ArrowBoundsAreExclusive.
        ScrollViewButton scroll = BuildScroll(100);
        Engine.Frame();
        Assert.True(scroll.leftButton.gameObject.activeSelf);
        Assert.False(scroll.rightButton.gameObject.activeSelf);
        scroll.ClickOnRightButton();
        for (int i = 0; i < 5; i++)
        {
            Engine.Frame(1f);
        }
        scroll.ClickOnLeftButton();
        // A click is expected to move the panel at once: the left arrow to x 1000 and, further
        // below, the right arrow to -500.
        Assert.Equal(1000f, scroll.PanelRectTransform.position.x);
        Engine.Frame();
        Assert.False(scroll.leftButton.gameObject.activeSelf);
        // x 1000 lies inside the right arrow's range, 717 to 2500 exclusive.
        Assert.True(scroll.rightButton.gameObject.activeSelf);
        Engine.Frame(5f);
        // Five seconds after the last click, the click flag is expected to be clear again.
        Assert.False(scroll.IsClickButton);
        scroll.ClickOnRightButton();
        Assert.Equal(-500f, scroll.PanelRectTransform.position.x);

        NoviceGuide guide = Scenes.Make<NoviceGuide>("Guide", null);
        // The step is built inactive, so SetTrue is what shows it.
        GameObject step = Scenes.Make("Step1", guide.transform, false);
        guide.SetTrue(step);
        Assert.True(step.activeSelf);
        guide.SetFalse(step);
        Assert.False(step.activeSelf);
        guide.GuideOver();
        // GuideOver is expected to save 3 under both keys.
        Assert.Equal(3, PlayerPrefs.GetInt("Noviceguide"));
        Assert.Equal(3, PlayerPrefs.GetInt("NoviceguideOver"));

        // The quads are white from height -10 to 30. The expected color runs from black at the
        // bottom to white at the top, with height 10, halfway up, at 127.
        List<UIVertex> mesh = Tint(Scenes.Make<UnityEngine.UI.Gradient>("Title", null), Color.white, -10, 10, 30);
        Assert.Equal(new Color32(0, 0, 0, 255), ColorAt(mesh, -10));
        Assert.Equal(new Color32(127, 127, 127, 255), ColorAt(mesh, 10));
        Assert.Equal(new Color32(255, 255, 255, 255), ColorAt(mesh, 30));
    }

    [Fact]
    public void RecordResurgencePos_RespawnLagsOneSample_TakenPast10s_YawOnly()
    {
        GameObject truck = Scenes.Make("Truck", null);
        RecordResurgencePos record = truck.AddComponent<RecordResurgencePos>();
        // Ten seconds pass at the origin. Then the frame ending at 11 seconds sees the truck at
        // (5, 0, 0), turned (10, 90, 5).
        Frames(10, 1f);
        truck.transform.position = new Vector3(5, 0, 0);
        truck.transform.eulerAngles = new Vector3(10, 90, 5);
        Engine.Frame(1f);
        truck.transform.position = new Vector3(9, 0, 0);
        Frames(10, 1f);
        // At 21 seconds, exactly 10 after the pose at 11, the respawn point is still the origin.
        Assert.Equal(Vector3.zero, record.ResurgencePos);
        Engine.Frame(1f);
        // By the frame ending at 22 seconds, the respawn point is expected to be (5, 0, 0), the
        // pose held at 11 seconds, not the truck's present (9, 0, 0). Only the yaw 90 is kept;
        // pitch 10 and roll 5 are dropped.
        Assert.Equal(new Vector3(5, 0, 0), record.ResurgencePos);
        Assert.Equal(new Vector3(0, 90, 0), record.ResurgenceAngle);
    }

    [Fact]
    public void SwampTrigger_LeavesVehiclesNotTaggedPlayerAlone()
    {
        // This object has no Player tag, which is all that separates it from the truck in the
        // cargo test.
        GameObject traffic = Scenes.Make("Traffic", null);
        VehicleController2017 drive = traffic.AddComponent<VehicleController2017>();
        drive.enginePower = 300;
        drive.brakePower = 5;
        Collider body = traffic.AddComponent<Collider>();
        GameObject swamp = Scenes.Make<SwampTrigger>("Swamp", null).gameObject;
        foreach (string message in new[] { "OnTriggerEnter", "OnTriggerStay", "OnTriggerExit" })
        {
            swamp.SendMessage(message, body);
        }
        // Engine and brake power are expected unchanged after enter, stay and exit.
        Assert.Equal(300f, drive.enginePower);
        Assert.Equal(5f, drive.brakePower);
    }

    [Fact]
    public void TimerUp_StopsWhilePaused_AndCountsMinutesPast99()
    {
        TimerUp timer = BuildTimer();
        Engine.Frame();
        // With time scale 0, the 30 seconds are expected not to count.
        Time.timeScale = 0;
        Engine.Frame(30f);
        Assert.Equal("00:00", timer.textField.text);
        Time.timeScale = 1;
        // 6059.9 seconds is 100 minutes 59.9 seconds. The minutes are expected to go past two
        // digits and the fraction to be dropped: 100:59.
        Engine.Frame(6059.9f);
        Assert.Equal("100:59", timer.textField.text);
    }

    [Fact]
    public void VehicleHorn_PressWhileTheHornPlays_DoesNotRestartIt()
    {
        VehicleHorn horn = BuildHorn();
        horn.HornOn();
        // The second press comes 1.5 seconds into the 2-second horn, and 0.6 more seconds follow,
        // 2.1 in all. A restart at 1.5 would play until 3.5, so the silent source shows the press
        // did not restart it.
        Engine.Frame(1.5f);
        horn.HornOn();
        Engine.Frame(0.6f);
        Assert.False(horn.hornSource.isPlaying);
    }

    [Fact]
    public void RainLights_WithoutRain_NeverFlash()
    {
        PlayerPrefs.SetInt("ShowCarRain", 0);
        RainLights rain = BuildRain();
        // Four 2-second frames, each as long as maxTime.
        Frames(4, 2f);
        Assert.Equal(0f, rain.rLight.intensity);
    }

    [Fact]
    public void ScrollViewButton_ArrowBoundsAreExclusive()
    {
        ScrollViewButton scroll = BuildScroll(0);
        string seen = "";
        foreach (float x in new float[] { -16, -15, 155, 156, 717, 718, 2499, 2500 })
        {
            scroll.PanelRectTransform.position = new Vector3(x, 0, 0);
            Engine.Frame();
            seen += (scroll.leftButton.gameObject.activeSelf ? "L" : "-") + (scroll.rightButton.gameObject.activeSelf ? "R" : "-") + " ";
        }
        // The left arrow shows only for -16 < x < 156 and the right only for 717 < x < 2500. Each
        // pair of neighbouring values straddles one bound.
        Assert.Equal("-- L- L- -- -- -R -R -- ", seen);
    }

    [Fact]
    public void Gradient_KeepsTheVertexTint_SkipsWhenDisabled()
    {
        UnityEngine.UI.Gradient gradient = Scenes.Make<UnityEngine.UI.Gradient>("Title", null);
        // The quads are red from 0 to 20. The bottom is expected black and the top red, so the
        // gradient darkens the vertex's own color instead of blending toward white.
        List<UIVertex> tinted = Tint(gradient, Color.red, 0, 20);
        Assert.Equal(new Color32(0, 0, 0, 255), ColorAt(tinted, 0));
        Assert.Equal(new Color32(255, 0, 0, 255), ColorAt(tinted, 20));
        // Disabled, the gradient is expected to leave the red unchanged at the bottom.
        gradient.enabled = false;
        List<UIVertex> plain = Tint(gradient, Color.red, 0, 20);
        Assert.Equal(new Color32(255, 0, 0, 255), ColorAt(plain, 0));
    }
}
