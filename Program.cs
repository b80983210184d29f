// Plays the engine's part: builds the scene, calls Start, then runs one frame for each line read.
using System;
using System.Linq;
using MiamiGame.Character;
using UnityEngine;

// The water-up collider is the object of a new DestroiWaterUp, which registers itself in
// MonoBehaviour.All, so Frame updates it and the output below can list it.
Surfboard surfboard = new()
{
    CharterAnimator = new(),
    SurfBord = new(),
    WaterUpCollider = new DestroiWaterUp().gameObject,
    WaterLevel = new(),
    WaterPlane = new(),
    ButtonSuperKik = new(),
    ButtonInAuto = new()
};
// Both start hidden before Start runs.
surfboard.SurfBord.SetActive(false);
surfboard.WaterUpCollider.SetActive(false);
// SendMessage looks only for a non-public instance method, so Start must not be public, or the
// lookup finds nothing and Invoke fails.
surfboard.SendMessage("Start");
Console.WriteLine("board plane buttons camera water-up");
string line;
while ((line = Console.ReadLine()) != null)
{
    string[] words = line.Split(' ');
    // The key counts for this one frame, because Frame clears it afterwards.
    Input.Key = words.Contains("H") ? KeyCode.H : null;
    surfboard.CharterAnimator.SetBool("OnGround", words.Contains("ground"));
    surfboard.CharterAnimator.SetBool("IsOnWater", words.Contains("water"));
    if (words.Contains("ragdoll"))
    {
        surfboard.InRagdollSurfOff();
    }
    // Height comes from the last word; if that word isn't a number, height stays 0, so "ground
    // water" gives 0.
    float.TryParse(words.Last(), out float height);
    surfboard.gameObject.transform.position = new() { y = height };
    MonoBehaviour.Frame();
    // Appends the y of every active DestroiWaterUp, each after a space, for example " 0 -1.5"; it
    // adds nothing when none is active.
    string waterUp = string.Concat(MonoBehaviour.All.OfType<DestroiWaterUp>().Where(water => water.gameObject.activeSelf).Select(water => " " + water.gameObject.transform.position.y));
    // Fields follow the header printed before the loop.
    Console.WriteLine($"{surfboard.SurfBord.activeSelf} {surfboard.WaterPlane.activeSelf} {surfboard.ButtonInAuto.activeSelf} {CameraManager.Instance.GetCameraMode().ConfigMode}{waterUp}");
}
