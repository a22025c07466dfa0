// Part of the stand-in for the Unity engine (not Unity itself): bodies and colliders without a physics
// engine. A Rigidbody falls under gravity and moves by its velocity in each fixed step; contacts are never
// computed (the start reports them through Engine.Touch), so colliders only keep their state.
using System;

namespace UnityEngine
{
	public enum ForceMode { Force = 0, Impulse = 1, VelocityChange = 2, Acceleration = 5 }

	public class Rigidbody : Component
	{
		public Vector3 velocity { get; set; }
		public bool isKinematic { get; set; }

		public void AddForce(Vector3 force, ForceMode mode)
		{
			switch (mode)
			{
				case ForceMode.Force: velocity += force * Time.fixedDeltaTime; break;
				case ForceMode.Acceleration: velocity += force * Time.fixedDeltaTime; break;
				case ForceMode.Impulse: velocity += force; break;
				case ForceMode.VelocityChange: velocity += force; break;
			}
		}

		internal void Step(float dt)
		{
			if (isKinematic)
				return;
			velocity += new Vector3(0f, -9.81f, 0f) * dt;
			transform.position += velocity * dt;
		}
	}

	public class Collider : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class CharacterController : Collider { }

	public class Collision
	{
		internal Collision(Collider other) { collider = other; }
		public Collider collider { get; private set; }
		public Transform transform { get { return collider.transform; } }
	}
}
