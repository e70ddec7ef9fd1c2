// Stand-in for the Unity engine's 2D physics, kept plain: gravity, landing on top of solid
// colliders, touching by bounds, and trigger enter messages.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
    }

    public class Collider2D : Component
    {
        public bool isTrigger;

        /// <summary>Half the width and height of the bounds, around the object's position.</summary>
        internal virtual Vector2 Extents => default;
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size;

        internal override Vector2 Extents => new Vector2(size.x / 2, size.y / 2);
    }

    public class CircleCollider2D : Collider2D
    {
        public float radius;

        internal override Vector2 Extents => new Vector2(radius, radius);
    }

    public static class Physics2D
    {
        private const float Gravity = -9.81f;
        private const float ContactGap = 0.001f;
        private static HashSet<(Collider2D, Collider2D)> overlapping = new HashSet<(Collider2D, Collider2D)>();

        /// <summary>
        /// Bounds are boxes here, even for circles, and count as touching within 0.001; Unity tests
        /// the real shapes.
        /// </summary>
        public static bool IsTouchingLayers(Collider2D collider, int layerMask) =>
            Object.FindObjectsOfType<Collider2D>().Any(other => other.gameObject != collider.gameObject
                && (layerMask & 1 << other.gameObject.layer) != 0 && Overlap(collider, other, ContactGap));

        private static bool Overlap(Collider2D a, Collider2D b, float gap)
        {
            Vector3 p = a.transform.position, q = b.transform.position;
            return Math.Abs(p.x - q.x) <= a.Extents.x + b.Extents.x + gap
                && Math.Abs(p.y - q.y) <= a.Extents.y + b.Extents.y + gap;
        }

        /// <summary>One step after the frame's updates.</summary>
        internal static void Step()
        {
            // Runs once per frame with Time.deltaTime and only stops a fall onto a collider's top.
            // There are no side or ceiling hits, unlike in Unity's full solver.
            float dt = Time.deltaTime;
            Collider2D[] colliders = Object.FindObjectsOfType<Collider2D>();
            HashSet<(Collider2D, Collider2D)> now = new HashSet<(Collider2D, Collider2D)>();
            foreach (Rigidbody2D body in Object.FindObjectsOfType<Rigidbody2D>())
            {
                List<Collider2D> own = body.gameObject.components.OfType<Collider2D>().ToList();
                float halfWidth = own.Max(c => c.Extents.x), halfHeight = own.Max(c => c.Extents.y);
                Vector3 from = body.transform.position;
                body.velocity.y += Gravity * dt;
                bool falling = body.velocity.y < 0;
                Vector3 to = new Vector3(from.x + body.velocity.x * dt, from.y + body.velocity.y * dt, from.z);
                foreach (Collider2D ground in colliders)
                {
                    Vector3 g = ground.transform.position;
                    float top = g.y + ground.Extents.y;
                    if (!ground.isTrigger && ground.gameObject != body.gameObject && falling
                        && from.y - halfHeight >= top - ContactGap && to.y - halfHeight < top
                        && Math.Abs(to.x - g.x) < halfWidth + ground.Extents.x)
                    {
                        to.y = top + halfHeight;
                        body.velocity.y = 0;
                    }
                }
                body.transform.position = to;

                foreach (Collider2D mine in own)
                {
                    foreach (Collider2D trigger in colliders.Where(c => c.isTrigger && c.gameObject != body.gameObject))
                    {
                        if (!Overlap(mine, trigger, 0) || !now.Add((mine, trigger)) || overlapping.Contains((mine, trigger))
                            || !trigger.gameObject.activeInHierarchy || !body.gameObject.activeInHierarchy)
                        {
                            continue;
                        }
                        // Only enter messages are sent; Unity also sends OnTriggerStay2D and
                        // OnTriggerExit2D.
                        trigger.gameObject.SendMessage("OnTriggerEnter2D", mine);
                        body.gameObject.SendMessage("OnTriggerEnter2D", trigger);
                    }
                }
            }
            overlapping = now;
        }
    }
}
