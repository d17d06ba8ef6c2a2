// Replacement for the DOTween tween library, which no registry serves for use outside the engine: only what
// Setting.cs calls. Tweens run on the engine's frames in scaled time, updated by one object kept across scenes.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
	public enum RotateMode
	{
		FastBeyond360,
	}

	public class Tween
	{
		internal float duration, elapsed;
		internal Action<float> step;
		internal Action complete;

		public Tween OnComplete (Action action)
		{
			complete = action;
			return this;
		}
	}

	public static class DOTween
	{
		internal static readonly List<Tween> tweens = new List<Tween> ();
		static GameObject updater;

		public static void Init ()
		{
			if (updater)
				return;
			updater = new GameObject ("[DOTween]");
			updater.AddComponent<TweenUpdater> ();
			UnityEngine.Object.DontDestroyOnLoad (updater);
		}

		internal static Tween Play (float duration, Action<float> step)
		{
			var tween = new Tween { duration = duration, step = step };
			tweens.Add (tween);
			return tween;
		}
	}

	class TweenUpdater : MonoBehaviour
	{
		void Update ()
		{
			foreach (var tween in DOTween.tweens.ToArray ()) {
				tween.elapsed += Time.deltaTime;
				if (tween.elapsed < tween.duration) {
					tween.step (tween.elapsed / tween.duration);
					continue;
				}
				DOTween.tweens.Remove (tween);
				tween.step (1);
				tween.complete?.Invoke ();
			}
		}
	}

	public static class DOVirtual
	{
		public static Tween Float (float from, float to, float duration, Action<float> onVirtualUpdate) =>
			DOTween.Play (duration, t => onVirtualUpdate (t < 1 ? from + (to - from) * t : to));
	}

	public static class ShortcutExtensions
	{
		// With FastBeyond360 the angles are turned through as given, so 360 is a whole turn.
		public static Tween DORotate (this Transform target, Vector3 endValue, float duration, RotateMode mode)
		{
			var start = target.rotation.eulerAngles;
			return DOTween.Play (duration, t => target.rotation = Quaternion.Euler (start + (endValue - start) * t));
		}
	}
}
