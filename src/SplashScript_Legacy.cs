/*
 * Each late update, replaces every emitter particle whose energy exceeds maxEnergy with a splash
 * clone at its position, and destroys the clone half a second later.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class SplashScript_Legacy : MonoBehaviour
{
    public Transform splash;

    public SplashScript_Legacy()
    {
    }

    public virtual void LateUpdate()
    {
        Particle[] particles = GetComponent<ParticleEmitter>().particles;
        for (int i = 0; i < GetComponent<ParticleEmitter>().particleCount; i++) {
            if (!(particles[i].energy <= GetComponent<ParticleEmitter>().maxEnergy))
            {
                Transform clone = (Transform)Instantiate(splash, particles[i].position, Quaternion.identity);
                // Zeroing the energy keeps this particle from passing the test again.
                particles[i].energy = 0;
                Destroy(clone.gameObject, 0.5f);
            }
        }
        // Writing the array back applies the zeroed energies to the emitter.
        GetComponent<ParticleEmitter>().particles = particles;
    }

    public virtual void Main()
    {
    }
}
