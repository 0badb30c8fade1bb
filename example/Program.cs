/*
 * Builds the objects of one mission scene in code, takes the player's vehicle index from the first
 * argument (3, the bus, when none is given), then plays the mission by calling Engine.Frame and
 * sending trigger messages, printing one line per step. Each frame adds 1/60 s to Time.time and
 * runs Start once, then Update, on every active behaviour, so the order of calls matters. Static
 * fields such as MissionOneSelection.SelectedPlayer and TaxiCollision.TotalPassenger carry state
 * between the scripts.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

// Does the host's part: builds in code the objects a scene would hold, then plays one mission with frames and trigger messages.
MissionOneSelection.SelectedPlayer = args.Length > 0 ? int.Parse(args[0]) : 3;
const float frame = 1f / 60f;

// The order of these names matches the selection index 0 to 3, so vehicles[SelectedPlayer] is the
// chosen vehicle.
var vehicles = new[] { "Car_23", "Red_Car", "Blue_Car", "Buss" }.Select(name => Make<TaxiCollision>(name).gameObject).ToArray();
// The forward speed of 12 lets the final line show whether the mission changed the vehicle's
// speed. The collider lets the vehicle enter the parking trigger.
foreach (var v in vehicles) { v.AddComponent<Rigidbody>().velocity = new Vector3(0f, 0f, 12f); v.AddComponent<Collider>(); }
var bus = vehicles[3].AddComponent<EVP.VehicleController>();
(bus.maxSpeedForward, bus.maxSpeedReverse) = (30f, 10f);
// A non-numeric argument makes int.Parse throw, and an index outside 0 to 3 throws here.
var vehicle = vehicles[MissionOneSelection.SelectedPlayer];

var parking = Make<ParkingScript>("ParkingArea");
var audio = parking.gameObject.AddComponent<AudioSource>();
(parking.Car_23, parking.Red_Car, parking.Blue_Car, parking.Buss) = (vehicles[0], vehicles[1], vehicles[2], vehicles[3]);
(parking.Clapping, parking.countText, parking.TimeBar) = (new AudioClip { name = "Clapping" }, Make<Text>("CountText"), new GameObject("TimeBar"));
var dialogs = Make<GameDialogs>("Main Camera");
// A lookup by the MainCamera tag finds only active objects that have not been destroyed and carry
// this tag.
dialogs.gameObject.tag = "MainCamera";
dialogs.MissionComplete = new GameObject("MissionComplete");
dialogs.MissionComplete.SetActive(false);

var pick = Make<PickPassnagers>("PickPassengers");
pick.DisablePickButton = new GameObject("PickButton");
// Eight passengers are made but only seven go into the pick fields below; all eight still board at
// the trigger step.
var passengers = Enumerable.Range(1, 8).Select(i => Make<Passanger>("Civilian_" + i).gameObject).ToArray();
foreach (var p in passengers) { p.AddComponent<Animator>(); p.AddComponent<Collider>(); }
(pick.PickCivilia_1, pick.PickCivilia_2, pick.PickCivilia_3, pick.PickCivilia_4, pick.PickCivilia_5, pick.PickCivilia_6, pick.PickCivilia_7) = (passengers[0], passengers[1], passengers[2], passengers[3], passengers[4], passengers[5], passengers[6]);
var drop = Make<Collider>("DropPassangerCollider02");

var lights = Make<OnOffLightScript>("LightButtons");
(lights.LigtButton2, lights.LightButton3, lights.FrontLight) = (new GameObject("LightOn"), new GameObject("LightOff"), new GameObject("FrontLight"));
(lights.ReverseLight2, lights.ReverseLight3, lights.ReverseLights) = (new GameObject("ReverseOn"), new GameObject("ReverseOff"), new GameObject("ReverseLights"));
var exitZone = Make<ExitEnterButton>("ExitZone");
exitZone.ExitButton = new GameObject("ExitButton");
exitZone.ExitButton.SetActive(false);
var box = Make<Collider>("ButtonBoxCollider");

var fuel = Make<PetrolConsume>("FuelGauge");
(fuel.FullPetrol, fuel.EmptyPerol, fuel.BusTime) = (new GameObject("FullPetrol"), new GameObject("EmptyPetrol"), vehicles[3]);
(fuel.Checkpoint_1, fuel.Checkpoint_2, fuel.ShowAddBtn) = (new GameObject("Checkpoint_1"), new GameObject("Checkpoint_2"), new GameObject("AddPetrolButton"));
// These start hidden so the fuel lines show when each one appears.
foreach (var o in new[] { fuel.EmptyPerol, fuel.Checkpoint_1, fuel.Checkpoint_2, fuel.ShowAddBtn }) o.SetActive(false);
var sphere = Make<RotatSphere>("Sphere");
var rig = Make<RotateCam>("CameraRig");

// This first frame runs Start on every behaviour created so far before any message is sent.
Engine.Frame(frame);
pick.StartWalkAnim();
Console.WriteLine($"Pick: {passengers.Count(p => p.GetComponent<Animator>().state == "Walk")} walk, pick button shown {pick.DisablePickButton.activeSelf}");
// TaxiCollision counts only colliders whose object has a Passanger, so the eight sends raise the
// static total from 0 to 8.
foreach (var p in passengers) vehicle.SendMessage("OnTriggerEnter", p.GetComponent<Collider>());
// This frame runs Update once more before the count text is printed.
Engine.Frame(frame);
Console.WriteLine($"Boarding: {vehicle.name} shows {parking.countText.text}");
foreach (var p in passengers) p.SendMessage("OnTriggerEnter", drop);
// Count(p => p) uses Object's bool conversion, so destroyed passengers are not counted.
Console.WriteLine($"Drop-off: {passengers.Count(p => p)} passengers left");
lights.LihgtOn();
lights.ReverseLightsOn();
// This is captured before the lights are switched off, because the same objects are read again
// afterwards.
var lightsOn = (lights.FrontLight.activeSelf, lights.ReverseLights.activeSelf);
lights.LightOff();
lights.ReveerseLightOff();
Console.WriteLine($"Lights: on {lightsOn}, off {(lights.FrontLight.activeSelf, lights.ReverseLights.activeSelf)}");
exitZone.gameObject.SendMessage("OnTriggerEnter", box);
var inside = exitZone.ExitButton.activeSelf;
exitZone.gameObject.SendMessage("OnTriggerExit", box);
Console.WriteLine($"Exit button: shown inside {inside}, outside {exitZone.ExitButton.activeSelf}");
// until takes the values 79.9, 80.6, 81.3, 82.0 and 82.7, so five lines are printed. Time moves in
// 1/60 s steps, so each printed time can pass its mark by up to one frame.
for (var until = 79.9f; until < 83f; until += 0.7f)
{
    while (Time.time < until) Engine.Frame(frame);
    Console.WriteLine($"Fuel at {Time.time:0.0} s: checkpoints {fuel.Checkpoint_1.activeSelf}, gauge full {fuel.FullPetrol.activeSelf}, bus limits {bus.maxSpeedForward}/{bus.maxSpeedReverse}");
}
Console.WriteLine($"Props: sphere {sphere.transform.eulerAngles.y:0}°, camera rig {rig.transform.eulerAngles.y:0}°");
parking.gameObject.SendMessage("OnTriggerEnter", vehicle.GetComponent<Collider>());
// played is null when no clip was played, so the name prints as empty.
Console.WriteLine($"Mission: {audio.played?.name}, hidden {string.Join(",", vehicles.Where(v => !v.activeSelf).Select(v => v.name))}, speed {vehicle.GetComponent<Rigidbody>().velocity.z}, time bar {parking.TimeBar.activeSelf}, complete {dialogs.MissionComplete.activeSelf}");

// Returns the new component, not its object. Use .gameObject when the object itself is needed.
static T Make<T>(string name) where T : Component, new() => new GameObject(name).AddComponent<T>();
