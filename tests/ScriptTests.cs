/*
 * xUnit tests drive each script through Engine.Frame and check the scene, materials, activity
 * flags and console output. Frames queues at most one key or mouse press and then runs frames of
 * 0.02 s each. Emitter gives each test a ParticleEmitter with maxEnergy 1 and the given particles.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// One class: its tests run one at a time, each in an emptied scene.
public class ScriptTests
{
    /// <summary>
    /// Engine.scene is static, so this clear drops what earlier tests left, while Time.time is not
    /// reset and keeps running on.
    /// </summary>
    public ScriptTests() => Engine.scene.Clear();

    static void Frames(int count, object press = null)
    {
        // Frame clears the press after one frame, so only the first of count frames sees it.
        if (press != null) Input.pressed.Add(press);
        for (int i = 0; i < count; i++) Engine.Frame();
    }

    static ParticleEmitter Emitter(params Particle[] particles)
    {
        var emitter = new GameObject().AddComponent<ParticleEmitter>();
        emitter.maxEnergy = 1;
        emitter.particles = particles;
        return emitter;
    }

    [Fact]
    public void FadeOUT_fades_out_and_in()
    {
        var quad = new GameObject();
        var material = quad.AddComponent<Renderer>().material;
        material.color = new Color(1, 0.5f, 0, 1);
        quad.AddComponent<FadeOUT>();
        Frames(51, KeyCode.F);
        Assert.InRange(material.color.a, 0.45f, 0.55f);
        Frames(60);
        Assert.Equal(new Color(1, 0.5f, 0, 0), material.color);
        Frames(110, KeyCode.G);
        Assert.Equal(new Color(1, 0.5f, 0, 1), material.color);
    }

    [Fact]
    public void PreviewScript_swaps_on_a_left_click()
    {
        var preview = new GameObject().AddComponent<PreviewScript>();
        var rain = preview.rainPrefab = new GameObject();
        var snow = preview.snowPrefab = new GameObject();
        snow.SetActive(false);
        var state = () => (rain.activeSelf, snow.activeSelf, preview.rainActive, preview.snowActive);
        Frames(1, 0);
        Assert.Equal((false, true, false, true), state());
        Frames(1, 0);
        Assert.Equal((true, false, true, false), state());
        Frames(1, 1);
        Assert.Equal((true, false, true, false), state());
    }

    [Fact]
    public void ParticleHit_reports_energy_and_hit()
    {
        var emitter = Emitter();
        emitter.gameObject.AddComponent<ParticleHit>();
        var output = new StringWriter();
        Console.SetOut(output);
        Frames(1);
        emitter.particles = new[] { new Particle(2, default) };
        Frames(1);
        emitter.particles = new[] { new Particle(1, default) };
        Frames(1);
        // The empty first frame prints nothing, and energy 2 adds the hit line while energy 1 does
        // not.
        Assert.Equal("Particle1energy is2\nHit Surface.\nParticle1energy is1\n", output.ToString());
    }

    [Fact]
    public void SplashScript_Legacy_splashes_once_for_half_a_second()
    {
        var emitter = Emitter(new Particle(0.5f, default), new Particle(2, new Vector3(1, 2, 3)));
        emitter.gameObject.AddComponent<SplashScript_Legacy>().splash = new GameObject().transform;
        Frames(1);
        // Index 2 is the first object a frame made, after the emitter's and the splash's objects,
        // and it sits at the energy 2 particle.
        Assert.Equal(new Vector3(1, 2, 3), Engine.scene[2].transform.position);
        Assert.Equal(1, emitter.particleCount);
        Frames(20);
        // At 21 frames (0.42 s) the splash still exists, and at 31 frames (0.62 s), past half a
        // second, it is gone.
        Assert.Equal(3, Engine.scene.Count);
        Frames(10);
        Assert.Equal(2, Engine.scene.Count);
    }
}
