// Stand-in for the Unity engine (not Unity's code): plain 2D physics. Bodies fall and move by
// their velocity, stop at the solid colliders of objects without a body, and touching colliders
// hear the trigger and collision messages.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Rigidbody2D : Component
	{
		public Vector2 velocity;
		public bool isKinematic;
		public float gravityScale = 1f;
		public float mass = 1f;

		public void AddForce(Vector2 force)
		{
			velocity += force / mass * Time.fixedDeltaTime;
		}
	}

	/// <summary>A box of the given size, scaled by its object's localScale.</summary>
	public class Collider2D : Behaviour
	{
		public Vector2 size = Vector2.one;
		public bool isTrigger;

		public Rigidbody2D attachedRigidbody
		{
			get
			{
				for (var t = transform; t != null; t = t.parent)
				{
					var body = t.GetComponent<Rigidbody2D>();
					if (body != null)
					{
						return body;
					}
				}
				return null;
			}
		}

		/// <summary>
		/// The box sits on the object's position with no offset and never turns, unlike Unity's
		/// colliders, which follow the transform's rotation.
		/// </summary>
		internal Vector2 center => transform.position;
		internal virtual float reach => 0f;
		internal virtual Vector2 extents => new Vector2(size.x * Math.Abs(transform.localScale.x), size.y * Math.Abs(transform.localScale.y)) / 2f;

		/// <summary>The point of the box nearest to p (the centre, for a circle).</summary>
		internal virtual Vector2 Nearest(Vector2 p)
		{
			return new Vector2(Math.Clamp(p.x, center.x - extents.x, center.x + extents.x), Math.Clamp(p.y, center.y - extents.y, center.y + extents.y));
		}

		/// <summary>True when the two come within the margin of each other (a negative margin asks for overlap).</summary>
		internal bool Touches(Collider2D other, float margin)
		{
			if (reach == 0f && other.reach == 0f)
			{
				var gap = center - other.center;
				return Math.Abs(gap.x) <= extents.x + other.extents.x + margin && Math.Abs(gap.y) <= extents.y + other.extents.y + margin;
			}
			var circle = reach > 0f ? this : other;
			var rest = circle == this ? other : this;
			return Physics2D.Distance(circle.center, rest) <= circle.reach + margin;
		}
	}

	public class CircleCollider2D : Collider2D
	{
		public float radius = 0.5f;

		internal override float reach => radius * Math.Max(Math.Abs(transform.localScale.x), Math.Abs(transform.localScale.y));
		internal override Vector2 extents => new Vector2(reach, reach);

		internal override Vector2 Nearest(Vector2 p)
		{
			return center;
		}
	}

	public class Collision2D
	{
		internal Collision2D(Collider2D collider)
		{
			this.collider = collider;
		}

		public Collider2D collider { get; }
		public Transform transform => collider.transform;
	}

	public struct LayerMask
	{
		public int value;

		public static implicit operator int(LayerMask mask)
		{
			return mask.value;
		}

		public static implicit operator LayerMask(int value)
		{
			return new LayerMask { value = value };
		}

		public override string ToString()
		{
			return value.ToString();
		}
	}

	public static class Physics2D
	{
		private const float Gravity = -9.81f;
		private const float ContactMargin = 0.01f;

		internal static HashSet<(Collider2D, Collider2D)> contacts = new HashSet<(Collider2D, Collider2D)>();

		public static Collider2D OverlapCircle(Vector2 point, float radius, int layerMask)
		{
			return Colliders().FirstOrDefault(c => (layerMask & (1 << c.gameObject.layer)) != 0 && Distance(point, c) <= radius);
		}

		internal static float Distance(Vector2 point, Collider2D collider)
		{
			var gap = point - collider.Nearest(point);
			return Math.Max(0f, MathF.Sqrt(gap.x * gap.x + gap.y * gap.y) - collider.reach);
		}

		private static List<Collider2D> Colliders()
		{
			return Engine.objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<Collider2D>()).Where(c => c.enabled).ToList();
		}

		/// <summary>One fixed step: moves the bodies, then reports the contacts that began, stayed and ended.</summary>
		internal static void Simulate()
		{
			var colliders = Colliders();
			// Only colliders without a body stop a moving body. Two bodies pass through each other
			// and only hear the contact messages, unlike Unity, where dynamic bodies push each
			// other apart.
			var solids = colliders.Where(c => !c.isTrigger && c.attachedRigidbody == null).ToList();
			foreach (var body in Engine.objects.Where(o => o.activeInHierarchy).Select(o => o.GetComponent<Rigidbody2D>()).Where(b => b != null && !b.isKinematic).ToList())
			{
				body.velocity.y += Gravity * body.gravityScale * Time.fixedDeltaTime;
				var own = body.GetComponent<Collider2D>();
				Move(body, own, solids, false);
				Move(body, own, solids, true);
			}
			var bodies = colliders.Select(c => c.attachedRigidbody).ToList();
			var now = new HashSet<(Collider2D, Collider2D)>();
			for (var i = 0; i < colliders.Count; i++)
			{
				for (var j = i + 1; j < colliders.Count; j++)
				{
					if ((bodies[i] != null || bodies[j] != null) && bodies[i] != bodies[j] && colliders[i].Touches(colliders[j], ContactMargin))
					{
						now.Add((colliders[i], colliders[j]));
					}
				}
			}
			foreach (var pair in now)
			{
				Report(pair, contacts.Contains(pair) ? "Stay" : "Enter");
			}
			foreach (var pair in contacts.Where(p => !now.Contains(p)))
			{
				Report(pair, "Exit");
			}
			contacts = now;
		}

		/// <summary>Moves a body along one axis and puts it back against the first solid it enters.</summary>
		private static void Move(Rigidbody2D body, Collider2D own, List<Collider2D> solids, bool vertical)
		{
			var step = (vertical ? body.velocity.y : body.velocity.x) * Time.fixedDeltaTime;
			var position = body.transform.position;
			if (vertical) position.y += step; else position.x += step;
			body.transform.position = position;
			if (own == null || !own.enabled || own.isTrigger || step == 0f)
			{
				return;
			}
			var solid = solids.FirstOrDefault(s => own.Touches(s, -0.001f));
			if (solid == null)
			{
				return;
			}
			var side = Math.Sign(step);
			if (vertical)
			{
				position.y = solid.center.y - side * (solid.extents.y + own.extents.y);
				body.velocity.y = 0f;
			}
			else
			{
				position.x = solid.center.x - side * (solid.extents.x + own.extents.x);
				body.velocity.x = 0f;
			}
			body.transform.position = position;
		}

		private static void Report((Collider2D, Collider2D) pair, string phase)
		{
			var (a, b) = pair;
			var trigger = a.isTrigger || b.isTrigger;
			a.gameObject.Deliver((trigger ? "OnTrigger" : "OnCollision") + phase + "2D", trigger ? (object)b : new Collision2D(b));
			b.gameObject.Deliver((trigger ? "OnTrigger" : "OnCollision") + phase + "2D", trigger ? (object)a : new Collision2D(a));
		}
	}
}
