// A plain stand-in of the Unity engine (not Unity's code): the built-in components that the scripts
// use. Nothing is rendered or simulated; the components only keep what the scripts set.
namespace UnityEngine
{
    /// <summary>
    /// Maps screen to world plainly: a screen point is the same world point.
    /// </summary>
    public class Camera : Behaviour
    {
        public Color backgroundColor { get; set; }

        /// <summary>
        /// The first active camera tagged "MainCamera".
        /// </summary>
        public static Camera main
        {
            get
            {
                GameObject[] cameras = GameObject.FindGameObjectsWithTag("MainCamera");
                return cameras.Length == 0 ? null : cameras[0].GetComponent<Camera>();
            }
        }

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            return position;
        }
    }

    public class SpriteRenderer : Behaviour
    {
        public Color color { get; set; } = Color.white;
    }

    public class LineRenderer : Behaviour
    {
        private Vector3[] positions = new Vector3[0];

        public Color startColor { get; set; }

        public Color endColor { get; set; }

        public int positionCount
        {
            get => positions.Length;
            set => System.Array.Resize(ref positions, value);
        }

        public void SetPosition(int index, Vector3 position)
        {
            positions[index] = position;
        }

        public Vector3 GetPosition(int index)
        {
            return positions[index];
        }
    }

    public class Rigidbody2D : Component
    {
        public float gravityScale { get; set; } = 1;

        public float mass { get; set; } = 1;
    }

    public class Collider2D : Behaviour
    {
    }

    public class EdgeCollider2D : Collider2D
    {
        public Vector2[] points { get; set; } = new Vector2[0];
    }

    public class Collision2D
    {
        public GameObject gameObject { get; }
    }

    /// <summary>
    /// Keeps the name of the state last played instead of animating.
    /// </summary>
    public class Animator : Behaviour
    {
        public string playedState { get; private set; }

        public void Play(string stateName)
        {
            playedState = stateName;
        }
    }
}
