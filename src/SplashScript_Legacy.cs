/*
 * Each frame after updates, scans the attached ParticleEmitter's particles, spawns a half-second
 * splash clone wherever a particle's energy exceeds the emitter's maxEnergy, and zeroes that
 * particle's energy.
 */
using UnityEngine;

[System.Serializable]
public class SplashScript_Legacy : MonoBehaviour {

    public Transform splash;
    public SplashScript_Legacy() {}

public void LateUpdate ()
{
var particlesLocal = ((ParticleEmitter)this.GetComponent(typeof(ParticleEmitter))).particles;
for (var i=0; i<((ParticleEmitter)this.GetComponent(typeof(ParticleEmitter))).particleCount;i++)
{

if(!(particlesLocal[i].energy <= ((ParticleEmitter)this.GetComponent(typeof(ParticleEmitter))).maxEnergy))
{
//Generate new Sparkle
var splashClone = (Transform)Object.Instantiate(splash, particlesLocal[i].position, Quaternion.identity);
// Zeroed energy is written back below, so this particle cannot trigger another splash on a later
// frame.
particlesLocal[i].energy = 0;             

Object.Destroy(splashClone.gameObject, 0.5f);

}
}

//Write the modified particles back
((ParticleEmitter)this.GetComponent(typeof(ParticleEmitter))).particles= particlesLocal;

}
}
