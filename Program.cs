// The host's part: builds the scripts' scene and runs it.
using UnityEngine;

// Setup makes five objects: the quad, rain, the splash's own object, snow and the preview object.
var quad = new GameObject();
quad.AddComponent<Renderer>().material.color = new Color(1, 1, 1, 1);
quad.AddComponent<FadeOUT>();
var rain = new GameObject();
var emitter = rain.AddComponent<ParticleEmitter>();
rain.AddComponent<ParticleHit>();
rain.AddComponent<SplashScript_Legacy>().splash = new GameObject().transform;
var snow = new GameObject();
snow.SetActive(false);
var preview = new GameObject().AddComponent<PreviewScript>();
preview.rainPrefab = rain;
preview.snowPrefab = snow;
// With five objects here, Engine.scene[built] is the first object created once frames run.
int built = Engine.scene.Count;

// The press lasts for the next frame only, since Engine.Frame clears Input.pressed at its end.
Input.pressed.Add(KeyCode.F);
emitter.maxEnergy = 1;
emitter.particles = new[] { new Particle(2, new Vector3(1, 0, 3)), new Particle(0.5f, default) };
Engine.Frame();
Console.WriteLine($"Splash made at {Engine.scene[built].transform.position}");
// A boxed 0 is what GetMouseButtonDown(0) looks up, so this is a left click for the next frame.
Input.pressed.Add(0);
// 110 frames of 0.02 s move Time.time on by 2.2 s.
for (int frame = 0; frame < 110; frame++) Engine.Frame();
Console.WriteLine($"2.2 s on: splashes {Engine.scene.Count - built}, quad alpha {quad.transform.renderer.material.color.a}");
Console.WriteLine($"Clicked: rain {rain.activeSelf}, snow {snow.activeSelf}");
