// Stand-in for the Unity engine: textures. A Texture2D keeps its pixels in memory; render textures
// keep pixels too, but nothing renders into them (they stay clear). WebCamTexture has no camera here.
using System;

namespace UnityEngine
{
    public class Texture : Object
    {
        public virtual int width { get; set; }
        public virtual int height { get; set; }
        public FilterMode filterMode { get; set; } = FilterMode.Bilinear;
    }

    public class Texture2D : Texture
    {
        Color32[] m_pixels;

        public Texture2D(int width, int height) : this(width, height, TextureFormat.RGBA32, true) { }

        public Texture2D(int width, int height, TextureFormat format, bool mipmap)
        {
            this.width = width;
            this.height = height;
            this.format = format;
            m_pixels = new Color32[Math.Max(0, width * height)];
        }

        public TextureFormat format { get; private set; }

        internal void SetPixel(int x, int y, Color color) { if (x >= 0 && y >= 0 && x < width && y < height) m_pixels[y * width + x] = color; }
        public void Apply() { }
        public void Apply(bool updateMipmaps) { }
        public void Apply(bool updateMipmaps, bool makeNoLongerReadable) { }

        public bool Resize(int width, int height)
        {
            this.width = width;
            this.height = height;
            m_pixels = new Color32[width * height];
            return true;
        }

        // Copies from RenderTexture.active (screen space: y from the bottom) into this texture at (destX, destY).
        public void ReadPixels(Rect source, int destX, int destY)
        {
            RenderTexture from = RenderTexture.active;
            for (int y = 0; y < (int)source.height; y++)
                for (int x = 0; x < (int)source.width; x++)
                {
                    int sx = (int)source.x + x, sy = (int)source.y + y;
                    // With no active render texture each pixel reads as opaque black, where Unity
                    // reads from the screen.
                    Color32 c = from != null ? from.Pixel(sx, sy) : new Color32(0, 0, 0, 255);
                    SetPixel(destX + x, destY + y, c);
                }
        }

        public void ReadPixels(Rect source, int destX, int destY, bool recalculateMipMaps) { ReadPixels(source, destX, destY); }

        // The stand-in has no image decoder: the texture keeps its size and pixels.
        public bool LoadImage(byte[] data) { return data != null && data.Length > 0; }

        public byte[] EncodeToJPG() { return EncodeToJPG(75); }

        public byte[] EncodeToJPG(int quality) { return ImageEncoder.Jpg(width, height, m_pixels, quality); }
    }

    public class RenderTexture : Texture
    {
        Color32[] m_pixels;

        public RenderTexture(int width, int height, int depth) : this(width, height, depth, RenderTextureFormat.Default) { }

        public RenderTexture(int width, int height, int depth, RenderTextureFormat format)
        {
            this.width = width;
            this.height = height;
            this.depth = depth;
            this.format = format;
            m_pixels = new Color32[width * height];
        }

        public int depth { get; set; }
        public RenderTextureFormat format { get; set; }
        public static RenderTexture active { get; set; }

        public bool Create() { return true; }
        public void Release() { }

        internal Color32 Pixel(int x, int y)
        {
            return x >= 0 && y >= 0 && x < width && y < height ? m_pixels[y * width + x] : new Color32(0, 0, 0, 0);
        }

        internal void CopyFrom(RenderTexture src)
        {
            for (int y = 0; y < height; y++)
                for (int x = 0; x < width; x++) m_pixels[y * width + x] = src.Pixel(x * src.width / Math.Max(1, width), y * src.height / Math.Max(1, height));
        }

        /// <summary>
        /// Always a new texture, where Unity hands out pooled ones; ReleaseTemporary here does
        /// nothing with them.
        /// </summary>
        public static RenderTexture GetTemporary(int width, int height) { return new RenderTexture(width, height, 0); }
        public static RenderTexture GetTemporary(int width, int height, int depthBuffer) { return new RenderTexture(width, height, depthBuffer); }
        public static RenderTexture GetTemporary(int width, int height, int depthBuffer, RenderTextureFormat format) { return new RenderTexture(width, height, depthBuffer, format); }
        public static void ReleaseTemporary(RenderTexture temp) { }
    }

    public class WebCamTexture : Texture
    {
        public WebCamTexture() { }
        public WebCamTexture(string deviceName) { this.deviceName = deviceName; }
        public WebCamTexture(int requestedWidth, int requestedHeight) { width = requestedWidth; height = requestedHeight; }
        public WebCamTexture(string deviceName, int requestedWidth, int requestedHeight, int requestedFPS) { this.deviceName = deviceName; width = requestedWidth; height = requestedHeight; }

        public string deviceName { get; set; }
        public bool isPlaying { get; private set; }
        public static WebCamDevice[] devices { get { return new WebCamDevice[0]; } }

        // No camera here: playing starts nothing.
        public void Play() { }
        public void Stop() { isPlaying = false; }
        public void Pause() { isPlaying = false; }
    }

    public struct WebCamDevice
    {
        public string name { get; internal set; }
    }

    public enum TextureFormat { RGB24 = 3, RGBA32 = 4, ARGB32 = 5 }

    public enum RenderTextureFormat { ARGB32 = 0, Depth = 1, Default = 7 }

    public enum FilterMode { Point = 0, Bilinear = 1 }

}
