// Stand-in for the Unity engine: 2D physics, camera, animator, audio, particles and the position constraint.
// Physics moves bodies by their velocity and reports trigger overlaps; the constraint makes an object follow another
// on chosen axes; the others record what they are told.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
        public float rotation;

        public Vector2 position
        {
            get { return transform.position; }
            set { transform.position = value; }
        }

        /// <summary>Mass 1: the force over one fixed step.</summary>
        public void AddForce(Vector2 force) { velocity += force * Time.fixedDeltaTime; }

        public void MoveRotation(float angle)
        {
            // Sets the angle at once, unlike Unity, which moves the body to the angle during the
            // next physics update.
            rotation = angle;
            transform.rotation = Quaternion.Euler(0, 0, angle);
        }
    }

    public class Collider2D : Behaviour
    {
        public Vector2 offset;

        /// <summary>The body of this object or of the nearest parent that has one.</summary>
        public Rigidbody2D attachedRigidbody
        {
            get
            {
                for (Transform t = transform; t != null; t = t.parent)
                {
                    var body = t.GetComponent<Rigidbody2D>();
                    if (body != null) return body;
                }
                return null;
            }
        }

        internal Vector2 Center { get { return (Vector2)transform.position + offset; } }
        internal virtual Vector2 HalfSize { get { return new Vector2(0.5f, 0.5f); } }
        internal virtual float Radius { get { return -1; } }
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = new Vector2(1, 1);
        internal override Vector2 HalfSize { get { return size / 2; } }
    }

    public class CircleCollider2D : Collider2D
    {
        public float radius = 0.5f;
        internal override float Radius { get { return radius; } }
    }

    /// <summary>Taken as the box around its points.</summary>
    public class PolygonCollider2D : Collider2D
    {
        public Vector2[] points = { new Vector2(-0.5f, -0.5f), new Vector2(0.5f, -0.5f), new Vector2(0.5f, 0.5f), new Vector2(-0.5f, 0.5f) };

        internal override Vector2 HalfSize
        {
            get { return new Vector2(points.Max(p => Math.Abs(p.x)), points.Max(p => Math.Abs(p.y))); }
        }
    }

    public static class Physics2D
    {
        static HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();

        internal static void Clear() { touching.Clear(); }

        internal static void Step(float dt)
        {
            List<Component> live = EngineHost.objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components).ToList();
            foreach (Rigidbody2D body in live.OfType<Rigidbody2D>())
                body.position += body.velocity * dt;

            var colliders = live.OfType<Collider2D>().Where(c => c.enabled).Select(c => (c, body: c.attachedRigidbody)).ToList();
            var now = new HashSet<(Collider2D, Collider2D)>();
            for (int i = 0; i < colliders.Count; i++)
            {
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    var (a, bodyA) = colliders[i];
                    var (b, bodyB) = colliders[j];
                    // Any overlapping pair with a body on at least one side counts, with no
                    // isTrigger check and no collision response. Unity sends trigger messages only
                    // when a collider is a trigger and otherwise makes the bodies collide.
                    if ((bodyA == null && bodyB == null) || bodyA == bodyB || !Overlap(a, b)) continue;
                    now.Add((a, b));
                }
            }
            foreach (var pair in now.Where(p => !touching.Contains(p)).ToList()) Report(pair, "OnTriggerEnter2D");
            foreach (var pair in touching.Where(p => !now.Contains(p)).ToList())
                if (!pair.Item1.destroyed && !pair.Item2.destroyed) Report(pair, "OnTriggerExit2D");
            touching = now;
        }

        static void Report((Collider2D a, Collider2D b) pair, string message)
        {
            Tell(pair.a, pair.b, message);
            Tell(pair.b, pair.a, message);
        }

        /// <summary>To the collider's object, and to its parent body's object when it has no body of its own.</summary>
        static void Tell(Collider2D self, Collider2D other, string message)
        {
            self.gameObject.SendMessage(message, other);
            Rigidbody2D body = self.attachedRigidbody;
            if (body != null && body.gameObject != self.gameObject) body.gameObject.SendMessage(message, other);
        }

        static bool Overlap(Collider2D a, Collider2D b)
        {
            if (a.Radius >= 0 && b.Radius >= 0) return Vector2.Distance(a.Center, b.Center) < a.Radius + b.Radius;
            if (a.Radius >= 0) return CircleBox(a, b);
            if (b.Radius >= 0) return CircleBox(b, a);
            Vector2 d = a.Center - b.Center;
            return Math.Abs(d.x) < a.HalfSize.x + b.HalfSize.x && Math.Abs(d.y) < a.HalfSize.y + b.HalfSize.y;
        }

        static bool CircleBox(Collider2D circle, Collider2D box)
        {
            Vector2 d = circle.Center - box.Center;
            float dx = Math.Max(Math.Abs(d.x) - box.HalfSize.x, 0), dy = Math.Max(Math.Abs(d.y) - box.HalfSize.y, 0);
            return dx * dx + dy * dy < circle.Radius * circle.Radius;
        }
    }

    public class Camera : Behaviour
    {
        public float orthographicSize = 5;

        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            // Treats the camera as orthographic and unrotated, unlike Unity, which also projects
            // through perspective cameras and applies the camera's rotation.
            float pixelsPerUnit = Screen.height / (2 * orthographicSize);
            Vector3 d = position - transform.position;
            return new Vector3(Screen.width / 2f + d.x * pixelsPerUnit, Screen.height / 2f + d.y * pixelsPerUnit, d.z);
        }
    }

    public struct AnimatorStateInfo
    {
        public int fullPathHash { get; internal set; }
    }

    public class Animator : Behaviour
    {
        [NonSerialized] public readonly List<string> triggers = new List<string>();
        [NonSerialized] public int stateHash;
        [NonSerialized] public float normalizedTime;

        /// <summary>
        /// Only records the name and starts no transition, unlike Unity, where a trigger drives the
        /// state machine. Here the state changes only through Play.
        /// </summary>
        public void SetTrigger(string name) { triggers.Add(name); }
        /// <summary>
        /// Only records its name and leaves stateHash and normalizedTime as they were, unlike
        /// Unity, which resets the animator to its default state.
        /// </summary>
        public void Rebind() { triggers.Add("Rebind"); }
        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) { return new AnimatorStateInfo { fullPathHash = stateHash }; }

        public void Play(int stateNameHash, int layer, float normalizedTime)
        {
            stateHash = stateNameHash;
            this.normalizedTime = normalizedTime;
        }
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float pitch = 1;
        [NonSerialized] public readonly List<string> played = new List<string>();

        public bool isPlaying { get; private set; }
        /// <summary>
        /// isPlaying stays true until Stop is called, unlike Unity, where it turns false when the
        /// clip ends.
        /// </summary>
        public void Play() { isPlaying = true; played.Add(clip?.name ?? "(clip)"); }
        public void PlayOneShot(AudioClip shot) { played.Add(shot.name); }
        public void Stop() { isPlaying = false; }
    }

    public class ParticleSystem : Component
    {
        [NonSerialized] float lifetime, speed;

        public MainModule main { get { return new MainModule { system = this }; } }

        /// <summary>Writes through to its particle system, as in Unity.</summary>
        public struct MainModule
        {
            internal ParticleSystem system;
            public float startLifetime { get { return system.lifetime; } set { system.lifetime = value; } }
            public float startSpeed { get { return system.speed; } set { system.speed = value; } }
        }
    }
}

namespace UnityEngine.Animations
{
    [Flags]
    public enum Axis { None = 0, X = 1, Y = 2, Z = 4 }

    public struct ConstraintSource
    {
        public Transform sourceTransform { get; set; }
        public float weight { get; set; }
    }

    /// <summary>After LateUpdate, moves its object to its sources' weighted position plus the offset, on the chosen axes only.</summary>
    public sealed class PositionConstraint : Behaviour
    {
        [NonSerialized] readonly List<ConstraintSource> sources = new List<ConstraintSource>();
        public bool constraintActive;
        public Axis translationAxis = Axis.X | Axis.Y | Axis.Z;
        public Vector3 translationOffset;

        public int AddSource(ConstraintSource source)
        {
            sources.Add(source);
            return sources.Count - 1;
        }

        internal void Evaluate()
        {
            float total = sources.Sum(s => s.weight);
            if (!constraintActive || total <= 0) return;
            Vector3 target = translationOffset, now = transform.position;
            foreach (ConstraintSource s in sources) target += s.sourceTransform.position * (s.weight / total);
            transform.position = new Vector3((translationAxis & Axis.X) != 0 ? target.x : now.x,
                (translationAxis & Axis.Y) != 0 ? target.y : now.y, (translationAxis & Axis.Z) != 0 ? target.z : now.z);
        }
    }
}
