// Stand-in for UnityEngine's Texture, Texture2D, RenderTexture and TextureFormat: sizes only, every pixel blank.
using System;
using System.IO;
using System.IO.Compression;

namespace UnityEngine
{
    public enum TextureFormat
    {
        Alpha8 = 1,
        ARGB4444 = 2,
        RGB24 = 3,
        RGBA32 = 4,
        ARGB32 = 5,
    }

    public class Texture : Object
    {
        public virtual int width { get; set; }
        public virtual int height { get; set; }
    }

    public sealed class Texture2D : Texture
    {
        // A blank placeholder (as Resources makes) is 100 x 100 pixels.
        public Texture2D() : this(100, 100) { }

        public Texture2D(int width, int height) : this(width, height, TextureFormat.RGBA32, true) { }

        /// <summary>
        /// The format and mip-chain arguments are ignored here, whereas Unity's Texture2D keeps
        /// them in its format and mipmapCount.
        /// </summary>
        public Texture2D(int width, int height, TextureFormat textureFormat, bool mipChain)
        {
            this.width = width;
            this.height = height;
        }

        // Pixels are not kept: reading from the screen or a RenderTexture changes nothing.
        public void ReadPixels(Rect source, int destX, int destY) { }

        public void Apply() { }

        // A valid PNG of width x height fully transparent pixels.
        public byte[] EncodeToPNG()
        {
            int w = Math.Max(width, 1);
            int h = Math.Max(height, 1);
            byte[] raw = new byte[h * (1 + 4 * w)]; // each row: filter byte 0, then RGBA zeros

            MemoryStream png = new MemoryStream();
            png.Write(new byte[] { 0x89, 0x50, 0x4E, 0x47, 0x0D, 0x0A, 0x1A, 0x0A }, 0, 8);

            byte[] header = new byte[13];
            WriteBigEndian(header, 0, (uint)w);
            WriteBigEndian(header, 4, (uint)h);
            header[8] = 8;  // bit depth
            header[9] = 6;  // colour type: RGBA
            WriteChunk(png, "IHDR", header);

            MemoryStream zipped = new MemoryStream();
            using (ZLibStream z = new ZLibStream(zipped, CompressionLevel.Optimal, true))
                z.Write(raw, 0, raw.Length);
            WriteChunk(png, "IDAT", zipped.ToArray());

            WriteChunk(png, "IEND", new byte[0]);
            return png.ToArray();
        }

        private static void WriteChunk(Stream s, string type, byte[] data)
        {
            byte[] buffer = new byte[4 + data.Length];
            for (int i = 0; i < 4; i++) buffer[i] = (byte)type[i];
            Array.Copy(data, 0, buffer, 4, data.Length);

            byte[] number = new byte[4];
            WriteBigEndian(number, 0, (uint)data.Length);
            s.Write(number, 0, 4);
            s.Write(buffer, 0, buffer.Length);
            WriteBigEndian(number, 0, Crc32(buffer));
            s.Write(number, 0, 4);
        }

        private static void WriteBigEndian(byte[] b, int at, uint v)
        {
            b[at] = (byte)(v >> 24);
            b[at + 1] = (byte)(v >> 16);
            b[at + 2] = (byte)(v >> 8);
            b[at + 3] = (byte)v;
        }

        private static uint Crc32(byte[] data)
        {
            uint crc = 0xFFFFFFFF;
            foreach (byte b in data)
            {
                crc ^= b;
                for (int k = 0; k < 8; k++)
                    crc = (crc & 1) != 0 ? 0xEDB88320 ^ (crc >> 1) : crc >> 1;
            }
            return crc ^ 0xFFFFFFFF;
        }
    }

    public class RenderTexture : Texture
    {
        public RenderTexture(int width, int height, int depth)
        {
            this.width = width;
            this.height = height;
            this.depth = depth;
        }

        public int depth { get; set; }

        public static RenderTexture active { get; set; }
    }
}
