// A plain stand-in for the Unity engine, not Unity: only the engine members that src/behavior.cs
// calls, each doing its real work, so that the script builds and runs outside Unity.
namespace UnityEngine {
    public class MonoBehaviour {
        // Unity's serializer fills each null public field of a [Serializable] type before Start.
        public MonoBehaviour() {
            foreach (var field in GetType().GetFields())
                if (System.Attribute.IsDefined(field.FieldType, typeof(System.SerializableAttribute))
                    && field.GetValue(this) == null)
                    field.SetValue(this, System.Activator.CreateInstance(field.FieldType));
        }
    }

    public class GameObject {
        static readonly System.Collections.Generic.Dictionary<string, GameObject> live = new();

        public Transform transform = new Transform();

        public GameObject(string name) {
            live[name] = this;
        }

        public static GameObject Find(string name) {
            live.TryGetValue(name, out var found);
            return found;
        }
    }

    public class Transform {
        public Vector3 position;
        public Vector3 forward;

        public void LookAt(Transform target) {
            float dx = target.position.x - position.x;
            float dy = target.position.y - position.y;
            float dz = target.position.z - position.z;
            float length = Mathf.Sqrt(dx * dx + dy * dy + dz * dz);
            forward = new Vector3(dx / length, dy / length, dz / length);
        }
    }

    public record struct Vector3(float x, float y, float z) {
        public override string ToString() {
            return "(" + x + ", " + y + ", " + z + ")";
        }
    }

    public static class Random {
        public static float value => System.Random.Shared.NextSingle();
    }

    public static class Mathf {
        public static float Sqrt(float f) => System.MathF.Sqrt(f);
        public static float Pow(float f, float p) => System.MathF.Pow(f, p);
        public static float Abs(float f) => System.MathF.Abs(f);
    }

    public static class Debug {
        public static void Log(object message) => System.Console.WriteLine(message);
    }
}
