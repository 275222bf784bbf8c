/*
 * Drives one ship headlessly: each stdin line becomes that frame's axes and keys, the ship then
 * gets Update and FixedUpdate, and its velocity and rotation are printed rounded to two decimals.
 */
using System;
using UnityEngine;

GameObject ship = new();
Rigidbody2D body = ship.AddComponent<Rigidbody2D>();
ship.AddComponent<SpaceshipController>();
ship.SendMessage("Awake");
while (Console.ReadLine() is string line)
{
    Input.keys.Clear();
    Input.axes.Clear();
    foreach (string word in line.Split(' '))
    {
        string[] parts = word.Split('=');
        float.TryParse(parts[^1], out float value);
        Input.axes[parts[0]] = value;
        if (Enum.TryParse(word, out KeyCode key))
        {
            Input.keys.Add(key);
        }
    }
    ship.SendMessage("Update");
    ship.SendMessage("FixedUpdate");
    Console.WriteLine($"{body.velocity.x:0.##} {body.velocity.y:0.##} {body.rotation:0.##}");
}
