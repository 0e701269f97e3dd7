// Stand-in for the native SView image library (svlib): Blur, OilPaint and DigiPaint on true colour
// images (24, 48, 96 bit). See ../shared/DESIGN.md.
using System;

namespace SView5
{
    public static unsafe partial class Module1
    {
        /// <summary>Runs f(x, y, s, d) for every pixel: s the image as ReadF gives it, d the
        /// result (alpha kept), then writes d back.</summary>
        static uint Neighbourhood(SV_GfxBuffer* b, Action<int, int, double[], double[]> f)
        {
            double[] s = ReadF(b), d = (double[])s.Clone();
            for (int y = 0; y < b->height; y++)
                for (int x = 0; x < b->width; x++) f(x, y, s, d);
            WriteF(b, d);
            return 0;
        }

        [SVOp(3, "Blur", Info = "Softens the image: each pixel the mean of its 3 x 3 neighbourhood.", Flags = 2)]
        static uint OpBlur(SV_GfxBuffer* b, SVConfig* c)
        {
            int w = b->width, h = b->height;
            return Neighbourhood(b, (x, y, s, d) =>
            {
                double[] m = new double[3];
                int n = 0;
                for (int yy = Math.Max(0, y - 1); yy <= Math.Min(h - 1, y + 1); yy++)
                    for (int xx = Math.Max(0, x - 1); xx <= Math.Min(w - 1, x + 1); xx++, n++)
                        for (int k = 0; k < 3; k++) m[k] += s[(yy * w + xx) * 4 + k];
                for (int k = 0; k < 3; k++) d[(y * w + x) * 4 + k] = m[k] / n;
            });
        }

        [SVOp(42, "OilPaint", Info = "Oil painting: each pixel the mean colour of the most frequent brightness of its 5 x 5 neighbourhood.", Flags = 2)]
        static uint OpOilPaint(SV_GfxBuffer* b, SVConfig* c)
        {
            int w = b->width, h = b->height;
            const int levels = 20;
            return Neighbourhood(b, (x, y, s, d) =>
            {
                int[] cnt = new int[levels];
                double[] sum = new double[levels * 3];
                for (int yy = Math.Max(0, y - 2); yy <= Math.Min(h - 1, y + 2); yy++)
                    for (int xx = Math.Max(0, x - 2); xx <= Math.Min(w - 1, x + 2); xx++)
                    {
                        int i = (yy * w + xx) * 4;
                        double l = (s[i] + s[i + 1] + s[i + 2]) / 3;
                        int bin = Math.Max(0, Math.Min(levels - 1, (int)(l * levels)));
                        cnt[bin]++;
                        for (int k = 0; k < 3; k++) sum[bin * 3 + k] += s[i + k];
                    }
                int best = 0;
                for (int i = 1; i < levels; i++) if (cnt[i] > cnt[best]) best = i;
                for (int k = 0; k < 3; k++) d[(y * w + x) * 4 + k] = sum[best * 3 + k] / cnt[best];
            });
        }

        [SVOp(43, "DigiPaint", Info = "Digital painting (Kuwahara): each pixel the mean of the calmest of its four 3 x 3 corners.", Flags = 2)]
        static uint OpDigiPaint(SV_GfxBuffer* b, SVConfig* c)
        {
            int w = b->width, h = b->height;
            return Neighbourhood(b, (x, y, s, d) =>
            {
                double bestvar = double.MaxValue;
                for (int q = 0; q < 4; q++)
                {
                    int x0 = (q & 1) == 0 ? x - 2 : x, y0 = (q & 2) == 0 ? y - 2 : y, n = 0;
                    double[] m = new double[3];
                    double l = 0, l2 = 0;
                    for (int yy = Math.Max(0, y0); yy <= Math.Min(h - 1, y0 + 2); yy++)
                        for (int xx = Math.Max(0, x0); xx <= Math.Min(w - 1, x0 + 2); xx++, n++)
                        {
                            int i = (yy * w + xx) * 4;
                            double v = (s[i] + s[i + 1] + s[i + 2]) / 3;
                            l += v; l2 += v * v;
                            for (int k = 0; k < 3; k++) m[k] += s[i + k];
                        }
                    double var = l2 / n - (l / n) * (l / n);
                    if (var >= bestvar) continue;
                    bestvar = var;
                    for (int k = 0; k < 3; k++) d[(y * w + x) * 4 + k] = m[k] / n;
                }
            });
        }
    }
}
