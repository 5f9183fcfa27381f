/*
 * Wraps a Bitmap so its pixels can be read and written directly as 32-bit ARGB words. BeginAccess
 * locks the whole image and EndAccess unlocks it. CopyPixel reads the locked data of both itself
 * and the source, so both must stay between BeginAccess and EndAccess for the whole call.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;

namespace PelbeBex
{
    /// <summary>
    /// Bitmapの画素を直接コピーするクラス。
    /// BeginAccessからEndAccessまでの間、ビットをロックする。
    /// </summary>
    public class BitmapPlus
    {
        private Bitmap mBitmap;
        private BitmapData mData;

        public BitmapPlus(Bitmap bitmap)
        {
            mBitmap = bitmap;
        }

        public void BeginAccess()
        {
            mData = mBitmap.LockBits(new Rectangle(0, 0, mBitmap.Width, mBitmap.Height),
                                     ImageLockMode.ReadWrite, PixelFormat.Format32bppArgb);
        }

        public void EndAccess()
        {
            // Clearing mData below makes a second EndAccess call do nothing.
            if (mData != null)
            {
                mBitmap.UnlockBits(mData);
                mData = null;
            }
        }

        /// <summary>
        /// srcの矩形(srcX, srcY, w, h)を(dstX, dstY)へコピーする。
        /// fGray = trueのときはグレーにした画素を書く(無効時の画像)。
        /// どちらかの画像からはみ出す行と列はコピーしない。
        /// </summary>
        public unsafe void CopyPixel(int dstX, int dstY, BitmapPlus src, int srcX, int srcY, int w, int h, bool fGray = false)
        {
            // Width is cut to what fits in both images, e.g. src width 100, srcX 90, w 20 gives w
            // 10.
            w = Math.Min(w, Math.Min(src.mData.Width - srcX, mData.Width - dstX));
            for (int y = 0; y < h; y++)
            {
                // Rows outside either image are skipped.
                if (srcY + y < 0 || srcY + y >= src.mData.Height || dstY + y < 0 || dstY + y >= mData.Height) continue;
                uint* s = (uint*)((byte*)src.mData.Scan0 + (srcY + y) * src.mData.Stride) + srcX;
                uint* d = (uint*)((byte*)mData.Scan0 + (dstY + y) * mData.Stride) + dstX;
                // A negative offset starts x past the outside columns, e.g. srcX -3 starts at x 3.
                for (int x = Math.Max(0, Math.Max(-srcX, -dstX)); x < w; x++)
                {
                    uint c = s[x];
                    if (fGray)
                    {
                        // The weights 77+151+28 sum to 256, so >>8 gives a weighted average in
                        // 0..255, e.g. white 255 stays 255.
                        uint g = (((c >> 16) & 0xFF) * 77 + ((c >> 8) & 0xFF) * 151 + (c & 0xFF) * 28) >> 8;
                        // Alpha is kept and the grey level is written to R, G and B.
                        c = (c & 0xFF000000) | (g << 16) | (g << 8) | g;
                    }
                    d[x] = c;
                }
            }
        }
    }
}
