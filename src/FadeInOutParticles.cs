/*
 * Plays or stops every particle system under an EffectSettings found through this object's
 * ancestors whenever its IsVisible flag flips; Start finds them once, and Update compares against
 * the last frame.
 */
using UnityEngine;

public class FadeInOutParticles : MonoBehaviour {
	private EffectSettings effectSettings; 
	private ParticleSystem[] particles;
	private bool oldVisibleStat;

	/// <summary>
	/// Climbs one parent per call and searches that parent's subtree, so the nearest ancestor's
	/// EffectSettings wins.
	/// </summary>
	private void GetEffectSettingsComponent (Transform tr) {
		Transform tmpParent = tr.parent;
		if (tmpParent != null) {
			effectSettings = tmpParent.GetComponentInChildren<EffectSettings>();
			if (effectSettings == null) GetEffectSettingsComponent(tmpParent);
		}
	}
	
	private void Start () {
		GetEffectSettingsComponent(this.transform);
		particles = effectSettings.GetComponentsInChildren<ParticleSystem>();
		oldVisibleStat = effectSettings.IsVisible;
	}
	
	private void Update () {
		if (effectSettings.IsVisible != oldVisibleStat) {
			if (effectSettings.IsVisible) {
				foreach (ParticleSystem ps in particles) {
					if (effectSettings.IsVisible) {
						ps.Play();
						ps.enableEmission = true;
					}
				}
			} else {
				foreach (ParticleSystem ps in particles) {
					if (!effectSettings.IsVisible) {
						ps.Stop();
						ps.enableEmission = false;
					}
				}
			}		
		}		
		// Recorded each frame so play or stop fires only on a change.
		oldVisibleStat = effectSettings.IsVisible;
	}
}
