// Stand-in for the Unity engine: the components that the game's scripts touch. There is no sound and nothing
// renders: audio, animators, canvases and materials are plain state; the navmesh is the ground plane y = 0.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	[AttributeUsage (AttributeTargets.Class)]
	public class ExecuteInEditMode : Attribute
	{
	}

	public class Collider : Component
	{
	}

	public class Animator : Behaviour
	{
	}

	public class Canvas : Behaviour
	{
		public int sortingOrder;
	}

	public class AudioSource : Behaviour
	{
		public bool mute;
	}

	public static class AudioListener
	{
		public static bool pause;
	}

	public class Material : Object
	{
		readonly Dictionary<string, Vector4> vectors = new Dictionary<string, Vector4> ();
		readonly Dictionary<string, float> floats = new Dictionary<string, float> ();

		public Vector4 GetVector (string name) => vectors.GetValueOrDefault (name);

		public void SetVector (string name, Vector4 value) => vectors[name] = value;

		public float GetFloat (string name) => floats.GetValueOrDefault (name);

		public void SetFloat (string name, float value) => floats[name] = value;
	}

	public class Renderer : Component
	{
		public Material sharedMaterial;
	}

	public struct Particle
	{
		public float energy;
		public Vector3 position;
	}

	// The legacy particle emitter: a particle written back with no energy left is gone.
	public class ParticleEmitter : Component
	{
		Particle[] live = new Particle[0];
		public float maxEnergy;

		public Particle[] particles {
			get => (Particle[])live.Clone ();
			set => live = value.Where (p => p.energy > 0).ToArray ();
		}

		public int particleCount => live.Length;
	}

	public struct NavMeshHit
	{
		public Vector3 position;
	}

	public static class NavMesh
	{
		// The walkable area is the ground plane y = 0.
		public static bool SamplePosition (Vector3 sourcePosition, out NavMeshHit hit, float maxDistance, int areaMask)
		{
			hit = new NavMeshHit { position = new Vector3 (sourcePosition.x, 0, sourcePosition.z) };
			return Math.Abs (sourcePosition.y) <= maxDistance;
		}
	}

	public class NavMeshAgent : Behaviour
	{
		public float speed = 3.5f;
		Vector3 destination;

		public bool hasPath { get; private set; }

		public bool SetDestination (Vector3 target)
		{
			destination = target;
			hasPath = true;
			return true;
		}

		void Update ()
		{
			if (!hasPath)
				return;
			var way = destination - transform.position;
			float step = speed * Time.deltaTime;
			hasPath = way.magnitude > step;
			transform.position = hasPath ? transform.position + way.normalized * step : destination;
		}
	}
}
