// Stand-in for the native SView image library (svlib): crop (27), cut/erase inside (28) and
// outside (29) an area L,T,W,H, pasting one buffer into another and the alpha plane as grey values.
using System;

namespace SView5
{
    public static unsafe partial class Module1
    {
        [SVOp(27, "Crop", Info = "Crops the image to the area L,T,W,H.", Flags = 1)]
        static uint OpCrop(SV_GfxBuffer* b, SVConfig* c)
        {
            int l, t, w, h;
            uint r = AreaOf(b, c, out l, out t, out w, out h);
            if (r != 0) return r;
            SV_GfxBuffer* n = SV_AreaCopy(b, l, t, w, h);
            n->filename = b->filename; b->filename = null;
            return Replace(b, n);
        }

        [SVOp(28, "Cut (Erase)", Info = "Fills the area L,T,W,H with black (transparent where the image has alpha).")]
        static uint OpCut(SV_GfxBuffer* b, SVConfig* c) { return Erase(b, c, true); }

        [SVOp(29, "Cut Inverse (Erase)", Info = "Fills everything outside the area L,T,W,H with black (transparent where the image has alpha).")]
        static uint OpCutInverse(SV_GfxBuffer* b, SVConfig* c) { return Erase(b, c, false); }

        /// <summary>The area of a config (values L,T,W,H); 12 when it is missing or leaves the image.</summary>
        static uint AreaOf(SV_GfxBuffer* b, SVConfig* c, out int l, out int t, out int w, out int h)
        {
            l = t = w = h = 0;
            if (c == null || c->Count < 4) return 12;
            l = c->Value[0]; t = c->Value[1]; w = c->Value[2]; h = c->Value[3];
            return (l < 0 || t < 0 || w < 1 || h < 1 || l + w > b->width || t + h > b->height) ? 12u : 0u;
        }

        static uint Erase(SV_GfxBuffer* b, SVConfig* c, bool inside)
        {
            int l, t, w, h;
            uint r = AreaOf(b, c, out l, out t, out w, out h);
            if (r != 0) return r;
            int bpp = BytesPerPixel(b->depth);
            byte black = 0;
            // Palette images take the transparent colour, or else the darkest entry.
            if (b->depth <= 8 && (b->img_channels & 1) != 0) black = (byte)b->transcolor;
            else if (b->depth <= 8)
                for (int i = 1; i < b->palnum; i++)
                    if (b->palette[4 * i] + b->palette[4 * i + 1] + b->palette[4 * i + 2] < b->palette[4 * black] + b->palette[4 * black + 1] + b->palette[4 * black + 2]) black = (byte)i;
            for (int y = 0; y < b->height; y++)
                for (int x = 0; x < b->width; x++)
                {
                    if ((x >= l && x < l + w && y >= t && y < t + h) != inside) continue;
                    byte* p = b->data + y * b->bytesperline + x * bpp;
                    for (int i = 0; i < bpp; i++) p[i] = (b->depth <= 8) ? black : (byte)0;
                    if (b->alpha != null) b->alpha[y * b->width + x] = 0;
                }
            return 0;
        }

        /// <summary>Pastes src into b with its top-left corner at x0,y0, clipped to b. mode 0: opaque
        /// copy; 1: the pasted pixels bring their alpha; 2: src is alpha-blended over b. A palette
        /// image becomes 24 bit first.</summary>
        public static void SV_PasteGfxBuffer(SV_GfxBuffer* b, SV_GfxBuffer* src, int x0, int y0, int mode)
        {
            if (b->depth <= 8) ConvertDepth(b, 24);
            if (mode == 1 && src->alpha != null && b->alpha == null) SV_AddAlpha(b, 255);
            for (int y = 0; y < src->height && y0 + y < b->height; y++)
                for (int x = 0; x < src->width && x0 + x < b->width; x++)
                {
                    double r, g, bl, r2, g2, b2;
                    byte a = src->alpha != null ? src->alpha[y * src->width + x] : (byte)255;
                    GetRGBF(src, x, y, out r, out g, out bl);
                    if (mode == 2)
                    {
                        GetRGBF(b, x0 + x, y0 + y, out r2, out g2, out b2);
                        r = (r * a + r2 * (255 - a)) / 255; g = (g * a + g2 * (255 - a)) / 255; bl = (bl * a + b2 * (255 - a)) / 255;
                    }
                    SetRGBF(b, x0 + x, y0 + y, r, g, bl);
                    if (b->alpha != null && mode != 2) b->alpha[(y0 + y) * b->width + x0 + x] = (mode == 1) ? a : (byte)255;
                }
        }

        /// <summary>Sets b's alpha from src placed at x0,y0 (clipped): mode 0 src's grey values, mode 1
        /// src's alpha (10 when it has none). b gets an opaque alpha plane first if it has none.</summary>
        public static uint SV_PasteAlpha(SV_GfxBuffer* b, SV_GfxBuffer* src, int x0, int y0, int mode)
        {
            if (mode == 1 && src->alpha == null) return 10;
            if (b->alpha == null) SV_AddAlpha(b, 255);
            for (int y = 0; y < src->height && y0 + y < b->height; y++)
                for (int x = 0; x < src->width && x0 + x < b->width; x++)
                {
                    int r, g, bl;
                    GetRGB(src, x, y, out r, out g, out bl);
                    b->alpha[(y0 + y) * b->width + x0 + x] = (mode == 1) ? src->alpha[y * src->width + x] : (byte)((r * 299 + g * 587 + bl * 114 + 500) / 1000);
                }
            return 0;
        }

        /// <summary>b's alpha plane as a new 8-bit grey image (null without alpha).</summary>
        public static SV_GfxBuffer* SV_AlphaToGray(SV_GfxBuffer* b)
        {
            if (b->alpha == null) return null;
            SV_GfxBuffer* n = SV_AllocGfxBuffer(b->width, b->height, 8);
            for (int i = 0; i < 256; i++) { n->palette[4 * i] = n->palette[4 * i + 1] = n->palette[4 * i + 2] = (byte)i; n->palette[4 * i + 3] = 255; }
            Buffer.MemoryCopy(b->alpha, n->data, n->size, n->size);
            return n;
        }
    }
}
