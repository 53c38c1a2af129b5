/*
 * Stand-in for Unity's rendering and 2D physics that the game's scripts call: Camera, Renderer,
 * SpriteRenderer, Sprite, CanvasRenderer, Texture2D, GUI with Event, and Physics2D with
 * BoxCollider2D. Nothing is drawn; the camera maps screen pixels to world units as an orthographic
 * camera does.
 */
using System.Linq;

namespace UnityEngine
{
    public sealed class Camera : Behaviour
    {
        public float orthographicSize = 5f;
        public Rect rect = new Rect(0f, 0f, 1f, 1f);

        /// <summary>The enabled camera tagged MainCamera.</summary>
        public static Camera main
        {
            get
            {
                foreach (GameObject go in GameObject.FindGameObjectsWithTag("MainCamera"))
                {
                    Camera c = go.GetComponent<Camera>();
                    if (c && c.enabled) return c;
                }
                return null;
            }
        }

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            float unit = orthographicSize / (rect.height * Screen.height / 2f);
            Vector3 camera = transform.position;
            return new Vector3(
                camera.x + (position.x - (rect.x + rect.width / 2f) * Screen.width) * unit,
                camera.y + (position.y - (rect.y + rect.height / 2f) * Screen.height) * unit,
                camera.z + position.z);
        }

        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            float pixels = rect.height * Screen.height / 2f / orthographicSize;
            Vector3 camera = transform.position;
            return new Vector3(
                (rect.x + rect.width / 2f) * Screen.width + (position.x - camera.x) * pixels,
                (rect.y + rect.height / 2f) * Screen.height + (position.y - camera.y) * pixels,
                position.z - camera.z);
        }
    }

    public class Renderer : Component
    {
        public bool enabled { get; set; } = true;
        public int sortingOrder { get; set; }
    }

    public sealed class SpriteRenderer : Renderer
    {
        public Sprite sprite { get; set; }
        public Color color { get; set; } = Color.white;
    }

    public sealed class Sprite : Object
    {
        /// <summary>
        /// Ignores all its arguments and returns an empty sprite. Unity builds the sprite from the
        /// texture region and pivot.
        /// </summary>
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) { return new Sprite(); }
    }

    public sealed class CanvasRenderer : Component
    {
        float alpha = 1f;

        public void SetAlpha(float value) { alpha = value; }
        public float GetAlpha() { return alpha; }
    }

    public enum TextureFormat { RGB24 }

    public class Texture : Object
    {
        public int width { get; protected set; }
        public int height { get; protected set; }
    }

    public sealed class Texture2D : Texture
    {
        public Texture2D(int width, int height, TextureFormat format, bool mipChain)
        {
            this.width = width;
            this.height = height;
        }

        /// <summary>
        /// Both discard their work, so the texture holds no pixels. In Unity, SetPixel stores the
        /// colour and Apply uploads it.
        /// </summary>
        public void SetPixel(int x, int y, Color color) { }
        public void Apply() { }
    }

    public static class GUI
    {
        public static Color color { get; set; } = Color.white;

        public static void DrawTexture(Rect position, Texture image) { }
    }

    public enum EventType { Repaint }

    /// <summary>The GUI event being handled: the player sends OnGUI once a frame, as the repaint.</summary>
    public class Event
    {
        /// <summary>
        /// Never null and always a repaint. In Unity, current is null outside OnGUI and its type
        /// changes with each event.
        /// </summary>
        public static Event current { get; } = new Event();

        public EventType type { get { return EventType.Repaint; } }
    }

    public class Collider2D : Behaviour
    {
        internal virtual bool OverlapPoint(Vector2 point) { return false; }
    }

    public sealed class BoxCollider2D : Collider2D
    {
        public Vector2 size = new Vector2(1f, 1f);

        internal override bool OverlapPoint(Vector2 point)
        {
            // Tests an axis-aligned box around the stored position and the object's own scale.
            // Unlike Unity's collider, it has no offset, and rotation and parent scale play no
            // part.
            Vector3 centre = transform.position, scale = transform.localScale;
            return System.Math.Abs(point.x - centre.x) <= size.x * System.Math.Abs(scale.x) / 2f
                && System.Math.Abs(point.y - centre.y) <= size.y * System.Math.Abs(scale.y) / 2f;
        }
    }

    public static class Physics2D
    {
        /// <summary>Every active, enabled collider whose box holds the point.</summary>
        public static Collider2D[] OverlapPointAll(Vector2 point)
        {
            return Player.LiveObjects().Where(go => go.activeInHierarchy)
                .SelectMany(go => go.components.OfType<Collider2D>())
                .Where(c => c.enabled && c.OverlapPoint(point)).ToArray();
        }
    }
}
