// Does Unity's part: builds the scene, calls Start, then plays a frame an argument and prints it.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

// Plays Unity's part for the ship controller: builds a ship, a slider and two cameras under a
// pivot, and runs Start. Then, for each argument, it changes the input, runs Update once and
// prints the state.
var ship = new GameObject ("ship");
var body = ship.AddComponent<Rigidbody> ();
var controller = ship.AddComponent<shipcontroller> ();
var slider = new GameObject ("boatcontrol").AddComponent<Slider> ();
var pivot = new GameObject ("Pivot").transform;
var cameras = new[] { new GameObject ("camera 0"), new GameObject ("camera 1") };
foreach (var camera in cameras) camera.transform.SetParent (pivot);
cameras [1].SetActive (false);
controller.particles = Enumerable.Range (0, 4).Select (i => new GameObject ("wake")).ToArray ();

// Start and Update are non-public, so they need these flags; button names go through plain
// GetMethod, which finds only public methods.
var engineCalled = BindingFlags.Instance | BindingFlags.NonPublic;
typeof (shipcontroller).GetMethod ("Start", engineCalled).Invoke (controller, null);
foreach (var arg in args) {
    if (float.TryParse (arg, out var throttle)) slider.value = throttle;
    else typeof (shipcontroller).GetMethod (arg).Invoke (controller, null);
    typeof (shipcontroller).GetMethod ("Update", engineCalled).Invoke (controller, null);
    // Wake lists the indexes of the active particle objects; camera is the index of the first
    // active camera, or -1 if none is active.
    var wake = Enumerable.Range (0, 4).Where (i => controller.particles [i].activeSelf);
    Console.WriteLine ($"{arg}: throttle {slider.value}, force {body.force.z}, torque {body.torque.y}, " +
        $"wake {string.Join (" ", wake)}, camera {Array.FindIndex (cameras, c => c.activeSelf)}");
}
