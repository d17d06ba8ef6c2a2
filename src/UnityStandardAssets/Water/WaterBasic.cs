/*
 * Scrolls the water in both edit and play mode by writing _WaveOffset each frame as WaveSpeed
 * times (time / 20 × _WaveScale), wrapped per component into 0 to 1. For example, speed 0.5, scale
 * 2 and time 40 give 2, which wraps to 0.
 */
using UnityEngine;

namespace UnityStandardAssets.Water
{
	[ExecuteInEditMode]
	public class WaterBasic : MonoBehaviour
	{
		void Update()
		{
			Renderer renderer = GetComponent<Renderer>();
			if (!renderer)
				return;
			// sharedMaterial is used, so every renderer using this material moves together.
			Material mat = renderer.sharedMaterial;
			if (!mat)
				return;

			Vector4 waveSpeed = mat.GetVector("WaveSpeed");
			float waveScale = mat.GetFloat("_WaveScale");

			float t = (Time.time/20.0f);
			Vector4 offset4 = waveSpeed * (t * waveScale);
			Vector4 offsetClamped = new Vector4(Mathf.Repeat(offset4.x, 1.0f), Mathf.Repeat(offset4.y, 1.0f), Mathf.Repeat(offset4.z, 1.0f), Mathf.Repeat(offset4.w, 1.0f));

			mat.SetVector("_WaveOffset", offsetClamped);
		}
	}
}
