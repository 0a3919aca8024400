/*
 * Blurs a Color32 pixel buffer in place with a stack blur, an approximation of a Gaussian blur
 * that costs the same for any radius. A horizontal pass writes per-channel results into mR, mG and
 * mB, and a vertical pass reads them back and writes into the caller's array. Each pass slides a
 * window of 2·radius+1 pixels, with weights rising linearly to the centre, and updates running
 * sums instead of summing the window again. Buffers are sized once for the width and height; the
 * window and lookup tables grow when a larger radius is requested.
 */
using System;
using UnityEngine;

namespace Blaze.FX
{
    public class StackBlur
    {
        /// <summary>
        /// Clamped index of the pixel that enters the window next: a column in the horizontal pass,
        /// a row offset (row × width) in the vertical pass. It is filled on the first row or column
        /// and reused for the rest.
        /// </summary>
        readonly int[] mVmin;
        /// <summary>
        /// Division table: mDv[s] = s / divsum for every weighted sum s a window can reach.
        /// </summary>
        int[] mDv;
        /// <summary>
        /// Circular buffer holding the div pixels that are currently in the window.
        /// </summary>
        Color32[] mStack;

        readonly int mWidth;
        readonly int mHeight;

        /// <summary>
        /// Per-channel results of the horizontal pass, the input of the vertical pass.
        /// </summary>
        readonly int[] mR, mG, mB;
        int mMaxRadius;
        
        public StackBlur(int width, int height, int maxRadius = 20)
        {
            mWidth = width;
            mHeight = height;

            int wh = width*height;
            mR = new int[wh];
            mG = new int[wh];
            mB = new int[wh];

            mVmin = new int[Math.Max(width, height)];

            mMaxRadius = maxRadius;

            realloc();
        }

        /// <summary>
        /// The pixels array must hold width × height pixels, row by row. A radius below 1 leaves it
        /// unchanged.
        /// </summary>
        public void Apply(Color32[] pixels, int radius)
        {
            if (radius < 1)
            {
                return;
            }

            if (radius > mMaxRadius)
            {
                mMaxRadius = radius;
                realloc();
            }

            int w = mWidth;
            int h = mHeight;
            int wm = w - 1;
            int hm = h - 1;

            // For radius 2: div = 5, weights 1,2,3,2,1, and divsum = 3² = 9, which is the sum of
            // those weights.
            int div = radius + radius + 1;

            int index, i, yi, yp, y, x;

            int divsum = ((div + 1) >> 1);
            divsum *= divsum;

            // Refilled on each call for the current radius. The largest sum, 255 × divsum, is the
            // last entry, so all-255 input maps back to 255.
            for (i = 0; i < 256*divsum; i++)
            {
                mDv[i] = (i/divsum);
            }
            yi = yp = 0;

            int stackStart, weight;
            Color32 color;
            Color32 pixel;

            int radiusPlusOne = radius + 1;

            int stackIndex;

            int rsum, gsum, bsum;

            int rinSum, ginSum, binSum;
            int routSum, goutSum, boutSum;

            // Horizontal pass: one window slides along each row.
            for (y = 0; y < h; y++)
            {
                gsum = bsum = rsum = rinSum = ginSum = binSum = routSum = goutSum = boutSum = 0;

                for (i = -radius; i <= radius; i++)
                {
                    // Positions left of column 0 are clamped to column 0, and positions beyond the
                    // last column are clamped to it.
                    color = pixels[yi + Math.Min(wm, Math.Max(i, 0))];

                    mStack[i + radius] = color;
                    
                    // Triangle weights: radius+1 at the centre, down to 1 at each end.
                    weight = radiusPlusOne - Math.Abs(i);

                    rsum += color.r*weight;
                    gsum += color.g*weight;
                    bsum += color.b*weight;

                    // In-sums hold pixels right of the centre, whose weights rise as the window
                    // moves right; out-sums hold the centre and the pixels left of it, whose
                    // weights fall.
                    if (i > 0)
                    {
                        rinSum += color.r;
                        ginSum += color.g;
                        binSum += color.b;
                    }
                    else
                    {
                        routSum += color.r;
                        goutSum += color.g;
                        boutSum += color.b;
                    }
                }
                stackIndex = radius;

                for (x = 0; x < w; x++)
                {
                    mR[yi] = mDv[rsum];
                    mG[yi] = mDv[gsum];
                    mB[yi] = mDv[bsum];

                    // Moving one step right lowers the weight of every out-pixel by one.
                    rsum -= routSum;
                    gsum -= goutSum;
                    bsum -= boutSum;

                    // The slot of the leftmost window pixel, which now leaves the window; adding
                    // div keeps the index positive.
                    stackStart = stackIndex - radius + div;

                    color = mStack[stackStart % div];

                    routSum -= color.r;
                    goutSum -= color.g;
                    boutSum -= color.b;

                    if (y == 0)
                    {
                        // The pixel entering on the right, clamped to the last column near the
                        // right edge.
                        mVmin[x] = Math.Min(x + radius + 1, wm);
                    }
                    pixel = pixels[(yp + mVmin[x])];

                    mStack[stackStart % div] = pixel;

                    rinSum += pixel.r;
                    ginSum += pixel.g;
                    binSum += pixel.b;

                    // Raising every in-pixel's weight by one completes the move.
                    rsum += rinSum;
                    gsum += ginSum;
                    bsum += binSum;

                    // The old first pixel right of the centre becomes the new centre, so it moves
                    // from the in-sums to the out-sums.
                    stackIndex = (stackIndex + 1)%div;
                    color = mStack[stackIndex%div];

                    routSum += color.r;
                    goutSum += color.g;
                    boutSum += color.b;

                    rinSum -= color.r;
                    ginSum -= color.g;
                    binSum -= color.b;

                    yi++;
                }
                yp += w;
            }
            // Vertical pass: the same window slides down each column, over the horizontal results.
            for (x = 0; x < w; x++)
            {
                rsum = gsum = bsum = rinSum = ginSum = binSum = routSum = goutSum = boutSum = 0;
                int yyp = -radius*w;

                for (i = -radius; i <= radius; i++)
                {
                    // Rows above the top are clamped to row 0 by the Max.
                    yi = Math.Max(0, yyp) + x;

                    color = new Color32((byte)mR[yi], (byte)mG[yi], (byte)mB[yi], 1);

                    mStack[i + radius] = color;

                    weight = radiusPlusOne - Math.Abs(i);

                    rsum += mR[yi]*weight;
                    gsum += mG[yi]*weight;
                    bsum += mB[yi]*weight;

                    if (i > 0)
                    {
                        rinSum += color.r;
                        ginSum += color.g;
                        binSum += color.b;
                    }
                    else
                    {
                        routSum += color.r;
                        goutSum += color.g;
                        boutSum += color.b;
                    }

                    if (i < hm)
                    {
                        yyp += w;
                    }
                }
                yi = x;
                stackIndex = radius;
                for (y = 0; y < h; y++)
                {
                    // Writes the final result back into the caller's array.
                    pixels[yi] = new Color32((byte)mDv[rsum], (byte)mDv[gsum], (byte)mDv[bsum], 1);

                    rsum -= routSum;
                    gsum -= goutSum;
                    bsum -= boutSum;

                    stackStart = stackIndex - radius + div;

                    color = mStack[stackStart%div];

                    routSum -= color.r;
                    goutSum -= color.g;
                    boutSum -= color.b;

                    if (x == 0)
                    {
                        // Stores a row offset, so index below addresses column x of the entering
                        // row.
                        mVmin[y] = Math.Min(y + radiusPlusOne, hm)*w;
                    }
                    index = x + mVmin[y];

                    color = new Color32((byte)mR[index], (byte)mG[index], (byte)mB[index], 1);

                    mStack[stackStart%div] = color;

                    rinSum += color.r;
                    ginSum += color.g;
                    binSum += color.b;

                    rsum += rinSum;
                    gsum += ginSum;
                    bsum += binSum;

                    stackIndex = (stackIndex + 1)%div;
                    color = mStack[stackIndex];

                    routSum += color.r;
                    goutSum += color.g;
                    boutSum += color.b;

                    rinSum -= color.r;
                    ginSum -= color.g;
                    binSum -= color.b;

                    yi += w;
                }
            }
        }

        /// <summary>
        /// Sizes the stack and the division table for mMaxRadius, so any radius up to it needs no
        /// allocation.
        /// </summary>
        void realloc()
        {
            int div = mMaxRadius + mMaxRadius + 1;

            int divsum = (div + 1) >> 1;
            divsum *= divsum;

            mDv = new int[256*divsum];
            mStack = new Color32[div];
        }    
    }
}
