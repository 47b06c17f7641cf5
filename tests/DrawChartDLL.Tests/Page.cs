using System;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

/// <summary>
/// A report page as a caller's printer gives it (800x1160, white), and ways to read it back.
/// </summary>
static class Page
{
    public static Bitmap Draw(Action<Graphics> draw)
    {
        var bmp = new Bitmap(800, 1160);
        using (var g = Graphics.FromImage(bmp))
        {
            g.Clear(Color.White);
            draw(g);
        }
        return bmp;
    }

    /// <summary>Pixels in the area that are not white.</summary>
    public static int Ink(Bitmap page, int x, int y, int width, int height)
    {
        int[] pixels = Pixels(page);
        int count = 0;
        for (int row = y; row < y + height; row++)
            for (int col = x; col < x + width; col++)
                if (pixels[row * page.Width + col] != -1) count++;
        return count;
    }

    /// <summary>Pixels in the area that differ between two pages.</summary>
    public static int Diff(Bitmap a, Bitmap b, int x, int y, int width, int height)
    {
        int[] pa = Pixels(a), pb = Pixels(b);
        int count = 0;
        for (int row = y; row < y + height; row++)
            for (int col = x; col < x + width; col++)
                if (pa[row * a.Width + col] != pb[row * a.Width + col]) count++;
        return count;
    }

    /// <summary>The lowest row with ink, or -1 for a blank page.</summary>
    public static int Bottom(Bitmap page)
    {
        int[] pixels = Pixels(page);
        for (int i = pixels.Length - 1; i >= 0; i--)
            if (pixels[i] != -1) return i / page.Width;
        return -1;
    }

    /// <summary>A table of string columns; each row is its cells separated by '|'.</summary>
    public static DataTable Table(string columns, params string[] rows)
    {
        var dt = new DataTable();
        foreach (var c in columns.Split(','))
            dt.Columns.Add(c);
        foreach (var r in rows)
            dt.Rows.Add(r.Split('|'));
        return dt;
    }

    static int[] Pixels(Bitmap bmp)
    {
        var data = bmp.LockBits(new System.Drawing.Rectangle(0, 0, bmp.Width, bmp.Height),
            ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
        var pixels = new int[bmp.Width * bmp.Height];
        Marshal.Copy(data.Scan0, pixels, 0, pixels.Length);
        bmp.UnlockBits(data);
        return pixels;
    }
}
