// Stand-in for unitycoder's MobilePaint drawing component (namespace unitycoder_MobilePaint), written for
// this project: it keeps a canvas of pixels, cleared to clearColor when it starts (the library's ClearImage),
// and paints paintColor, brushSize wide, where a finger drags over its object (the host's press and drag stand
// for the library's own touch input). UIDrawPanel sets paintColor; DrawPaintManager hands the component over.
using System.Linq;
using UnityEngine;

namespace unitycoder_MobilePaint
{
    public class MobilePaint : MonoBehaviour
    {
        const int Size = 256;
        public Color32 paintColor = new Color32(0, 0, 0, 255);
        public Color32 clearColor = new Color32(255, 255, 255, 255);
        public int brushSize = 24;
        Color32[] pixels;
        Vector2 pen;

        void Awake()
        {
            ClearImage();
        }

        public void ClearImage()
        {
            pixels = Enumerable.Repeat(clearColor, Size * Size).ToArray();
        }

        void OnPress(bool pressed)
        {
            if (pressed) pen = new Vector2(Size / 2, Size / 2);
        }

        // a stroke from the pen to pen+delta: the brush stamped at every pixel step
        void OnDrag(Vector2 delta)
        {
            int steps = System.Math.Max(1, (int)System.Math.Max(Mathf.Abs(delta.x), Mathf.Abs(delta.y)));
            for (int i = 1; i <= steps; i++)
                Stamp(pen.x + delta.x * i / steps, pen.y + delta.y * i / steps);
            pen = new Vector2(pen.x + delta.x, pen.y + delta.y);
        }

        void Stamp(float cx, float cy)
        {
            int r = brushSize / 2;
            for (int y = (int)cy - r; y <= (int)cy + r; y++)
                for (int x = (int)cx - r; x <= (int)cx + r; x++)
                    if (x >= 0 && y >= 0 && x < Size && y < Size && (x - cx) * (x - cx) + (y - cy) * (y - cy) <= r * r)
                        pixels[y * Size + x] = paintColor;
        }

        // "canvas: N painted (#RRGGBB n, ...)"
        protected internal override string HostDescribe()
        {
            var painted = pixels.Where(p => !Same(p, clearColor)).GroupBy(p => "#" + p.r.ToString("X2") + p.g.ToString("X2") + p.b.ToString("X2"));
            int n = painted.Sum(g => g.Count());
            return "canvas: " + (n == 0 ? "empty" : n + " painted (" + string.Join(", ", painted.Select(g => g.Key + " " + g.Count())) + ")");
        }

        static bool Same(Color32 a, Color32 b) => a.r == b.r && a.g == b.g && a.b == b.b && a.a == b.a;
    }
}
