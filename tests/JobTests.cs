/*
 * Checks each mission script by building only the objects a test needs, sending trigger messages
 * and running frames with Engine.Frame. GameObject.scene is one static list, so objects from
 * earlier tests stay there and keep getting Update in later frames. TaxiCollision.TotalPassenger
 * and MissionOneSelection.SelectedPlayer are static, so a test sets the values it reads. Time.time
 * is never reset and keeps growing across tests.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// One class, run in turn: the stand-in has one scene and the scripts share static fields.
public class JobTests
{
    static T Make<T>(string name) where T : Component, new() => new GameObject(name).AddComponent<T>();

    /// <summary>
    /// The objects are named name1 to nameN and all start active.
    /// </summary>
    static GameObject[] Objects(string name, int count) => Enumerable.Range(1, count).Select(i => new GameObject(name + i)).ToArray();

    /// <summary>
    /// Gives one digit per object in the order passed; an active object followed by a hidden one
    /// gives "10".
    /// </summary>
    static string Shown(params GameObject[] objects) => string.Concat(objects.Select(o => o.activeSelf ? "1" : "0"));

    [Fact]
    public void ExitButtonShowsWhileTheBoxIsInside()
    {
        var zone = Make<ExitEnterButton>("ExitZone");
        var box = Make<Collider>("ButtonBoxCollider");
        zone.ExitButton = new GameObject("ExitButton");
        // ExitButton starts active, so the assertion below shows that the exit hid it and that a
        // collider with another name did not show it again.
        zone.gameObject.SendMessage("OnTriggerExit", box);
        zone.gameObject.SendMessage("OnTriggerEnter", Make<Collider>("Car_23"));
        Assert.False(zone.ExitButton.activeSelf);
        zone.gameObject.SendMessage("OnTriggerEnter", box);
        Assert.True(zone.ExitButton.activeSelf);
        // With no button assigned, the test fails if the exit message throws, because Call passes
        // exceptions through unwrapped.
        zone.ExitButton = null;
        zone.gameObject.SendMessage("OnTriggerExit", box);
    }

    [Fact]
    public void LightButtonsSwitchTheLightsAndSwap()
    {
        var lights = Make<OnOffLightScript>("LightButtons");
        var o = Objects("Light", 6);
        (lights.LigtButton2, lights.LightButton3, lights.FrontLight, lights.ReverseLight2, lights.ReverseLight3, lights.ReverseLights) = (o[0], o[1], o[2], o[3], o[4], o[5]);
        lights.LihgtOn();
        lights.ReveerseLightOff();
        // Reading the six flags in order, LihgtOn hid LigtButton2 and showed LightButton3 and
        // FrontLight, while ReveerseLightOff showed ReverseLight2 and hid ReverseLight3 and
        // ReverseLights. The next assertion expects the mirror image.
        Assert.Equal("011100", Shown(o));
        lights.LightOff();
        lights.ReverseLightsOn();
        Assert.Equal("100011", Shown(o));
    }

    [Fact]
    public void PickWalksAllSevenOrKeepsTheButton()
    {
        var pick = Make<PickPassnagers>("PickButton");
        pick.DisablePickButton = new GameObject("Pick");
        var civilians = Enumerable.Range(1, 7).Select(i => Make<Animator>("Civilian_" + i)).ToArray();
        // The fields are set by reflection from their names PickCivilia_1 to PickCivilia_7.
        for (int i = 1; i <= 7; i++)
            typeof(PickPassnagers).GetField("PickCivilia_" + i).SetValue(pick, civilians[i - 1].gameObject);
        // With one of the seven missing, the button must stay shown, as it was when created.
        pick.PickCivilia_4 = null;
        pick.StartWalkAnim();
        Assert.True(pick.DisablePickButton.activeSelf);
        pick.PickCivilia_4 = civilians[3].gameObject;
        pick.StartWalkAnim();
        Assert.All(civilians, c => Assert.Equal("Walk", c.state));
        Assert.False(pick.DisablePickButton.activeSelf);
    }

    [Fact]
    public void PassengersBoardAndTheCountShows()
    {
        // The count is reset because earlier tests leave their own value in this static field.
        TaxiCollision.TotalPassenger = 0;
        var taxi = Make<TaxiCollision>("Buss");
        var parking = Make<ParkingScript>("Parking");
        parking.countText = parking.gameObject.AddComponent<Text>();
        taxi.gameObject.SendMessage("OnTriggerEnter", Make<Collider>("Tree"));
        taxi.gameObject.SendMessage("OnTriggerEnter", Make<Passanger>("Passenger").gameObject.AddComponent<Collider>());
        // A frame of zero length runs Start and Update without moving Time.time.
        Engine.Frame(0f);
        Assert.Equal("1/8", parking.countText.text);
        // A count above eight is expected to show as "8/8".
        TaxiCollision.TotalPassenger = 9;
        Engine.Frame(0f);
        Assert.Equal("8/8", parking.countText.text);
    }

    [Fact]
    public void PassengerLeavesOnlyAtTheDropOff()
    {
        var passenger = Make<Passanger>("Passenger");
        passenger.gameObject.SendMessage("OnTriggerEnter", Make<Collider>("DropPassangerCollider01"));
        // The assertion uses Object's bool conversion, which is false only once the object is
        // destroyed.
        Assert.True(passenger.gameObject);
        // The first collider's name ends in 01 and leaves the passenger alive. Only
        // DropPassangerCollider02 is expected to remove it.
        passenger.gameObject.SendMessage("OnTriggerEnter", Make<Collider>("DropPassangerCollider02"));
        Assert.False(passenger.gameObject);
    }

    [Fact]
    public void MissionCompletesWithAllEightAboard()
    {
        // Index 2 is Blue_Car, which is o[2], and its collider triggers the parking area below.
        MissionOneSelection.SelectedPlayer = 2;
        var parking = Make<ParkingScript>("Parking");
        var audio = parking.gameObject.AddComponent<AudioSource>();
        var dialogs = Make<GameDialogs>("Main Camera");
        dialogs.gameObject.tag = "MainCamera";
        var o = Objects("Car", 4).Concat(Objects("Panel", 2)).ToArray();
        (parking.Car_23, parking.Red_Car, parking.Blue_Car, parking.Buss, parking.TimeBar, dialogs.MissionComplete) = (o[0], o[1], o[2], o[3], o[4], o[5]);
        (parking.countText, parking.Clapping) = (parking.gameObject.AddComponent<Text>(), new AudioClip());
        o[5].SetActive(false);
        foreach (var car in o.Take(4)) car.AddComponent<Rigidbody>().velocity = new Vector3(0f, 0f, 9f);
        var arrival = o[2].AddComponent<Collider>();
        TaxiCollision.TotalPassenger = 7;
        Engine.Frame(0f);
        parking.gameObject.SendMessage("OnTriggerEnter", arrival);
        // With seven passengers aboard, no object may change.
        Assert.Equal("111110", Shown(o));
        TaxiCollision.TotalPassenger = 8;
        Engine.Frame(0f);
        parking.gameObject.SendMessage("OnTriggerEnter", arrival);
        // With eight aboard: Blue_Car and TimeBar are hidden, Buss stays shown and MissionComplete
        // appears.
        Assert.Equal("110101", Shown(o));
        Assert.Same(parking.Clapping, audio.played);
        Assert.Equal(0f, o[2].GetComponent<Rigidbody>().velocity.z);
    }

    [Fact]
    public void FuelRunsLowAfterEightySecondsAndBlinks()
    {
        var bus = Make<EVP.VehicleController>("Buss");
        var fuel = Make<PetrolConsume>("FuelGauge");
        var o = Objects("Gauge", 5);
        (fuel.Checkpoint_1, fuel.Checkpoint_2, fuel.ShowAddBtn, fuel.FullPetrol, fuel.EmptyPerol, fuel.BusTime) = (o[0], o[1], o[2], o[3], o[4], bus.gameObject);
        foreach (var g in o) g.SetActive(false);
        Engine.Frame(0f);
        // This frame of 79 s leaves every gauge object hidden.
        Engine.Frame(79f);
        Assert.Equal("00000", Shown(o));
        Engine.Frame(1f);
        // At 80 s both checkpoints and the add button appear and both bus speed limits become 4.
        Assert.Equal("11100", Shown(o));
        Assert.Equal((4f, 4f), (bus.maxSpeedForward, bus.maxSpeedReverse));
        Engine.Frame(0.7f);
        Assert.Equal("11110", Shown(o));
        Engine.Frame(0.7f);
        // Two steps of 0.7 s show FullPetrol and then swap it for EmptyPerol, so the gauge is
        // expected to alternate.
        Assert.Equal("11001", Shown(o));
    }

    [Fact]
    public void PropsTurn()
    {
        var sphere = Make<RotatSphere>("Sphere");
        var rig = Make<RotateCam>("CameraRig");
        Engine.Frame(0.5f);
        Engine.Frame(0.5f);
        // After two frames totalling one second, the sphere is expected at 2° and the rig at 20°.
        Assert.Equal(2f, sphere.transform.eulerAngles.y);
        Assert.Equal(20f, rig.transform.eulerAngles.y);
    }
}
