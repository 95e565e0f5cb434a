// Stand-in for UnityEngine's Sprite: a named placeholder with the bounds Unity would give it.
using System;
using System.Globalization;

namespace UnityEngine
{
    public sealed class Sprite : Object
    {
        // A blank placeholder (as Resources makes) is 100 x 100 pixels at 100 pixels per unit, centred.
        public Sprite()
        {
            bounds = new Bounds(Vector3.zero, new Vector3(1f, 1f, 0f));
        }

        // In world units: rect size / pixelsPerUnit, centred so that the pivot (0..1 of the rect) is at the origin.
        public Bounds bounds { get; private set; }

        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot)
        {
            return Create(texture, rect, pivot, 100f);
        }

        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit)
        {
            // As Unity, a rect that does not lie inside the texture is refused.
            if (texture != null && (rect.x < 0f || rect.y < 0f || rect.x + rect.width > texture.width || rect.y + rect.height > texture.height))
                throw new ArgumentException(string.Format(CultureInfo.InvariantCulture,
                    "Could not create sprite ({0:F6}, {1:F6}, {2:F6}, {3:F6}) from a {4}x{5} texture.",
                    rect.x, rect.y, rect.width, rect.height, texture.width, texture.height));
            Sprite s = new Sprite();
            Vector3 size = new Vector3(rect.width / pixelsPerUnit, rect.height / pixelsPerUnit, 0f);
            Vector3 center = new Vector3((0.5f - pivot.x) * size.x, (0.5f - pivot.y) * size.y, 0f);
            s.bounds = new Bounds(center, size);
            return s;
        }
    }
}
