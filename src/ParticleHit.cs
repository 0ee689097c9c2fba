/*
 * Each late update, logs the first emitter particle's energy and reports a hit when that energy
 * exceeds the emitter's maxEnergy.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class ParticleHit : MonoBehaviour
{
    public ParticleHit()
    {
    }

    public virtual void LateUpdate()
    {
        Particle[] particles = GetComponent<ParticleEmitter>().particles;
        // Reads only the first particle, when there is one.
        if (particles.Length == 0) return;
        print(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("Particle", 1), "energy is"), particles[0].energy));
        // Only energy strictly greater than maxEnergy counts, so a particle with equal energy
        // prints nothing.
        if (!(particles[0].energy <= GetComponent<ParticleEmitter>().maxEnergy))
        {
            print("Hit Surface.");
        }
    }

    public virtual void Main()
    {
    }
}
