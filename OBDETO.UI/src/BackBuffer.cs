/*
 * Keeps an off-screen bitmap and its Graphics for double-buffered drawing. Callers size it with
 * Init, draw through InmemoryGraphics, then copy it onto a real surface with Render, either whole
 * or one clipped region. Init reallocates only when the requested size exceeds the stored one, so
 * repeated calls at the same size reuse the same surfaces.
 */
using System;
using System.Linq;
using System.Drawing;

namespace OBDETO.UI
{
    class BackBuffer : IDisposable
    {
        private Bitmap _memBitmap;
        private int _width;
        private int _height;

        public BackBuffer()
        {
            _width = 0;
            _height = 0;
        }

        public Graphics InmemoryGraphics { get; private set; }

        public void Init(int width, int height)
        {
            // Height is capped at 8000 before any comparison, so the stored height never exceeds
            // that cap.
            height = Math.Min(height, 8000);

            // The buffer is reused only if it covers both dimensions. Otherwise it is rebuilt at
            // the requested size, not the larger of the two: after Init(100,50), Init(80,60)
            // allocates 80x60.
            if (_width >= width && _height >= height)
                return;

            if (_memBitmap != null)
            {
                _memBitmap.Dispose();
                _memBitmap = null;
            }

            if (InmemoryGraphics != null)
            {
                InmemoryGraphics.Dispose();
                InmemoryGraphics = null;
            }

            // A zero dimension leaves both surfaces null but keeps the old _width and _height, so
            // Render then draws nothing.
            if (width == 0 || height == 0)
                return;

            if (width != _width || height != _height || InmemoryGraphics == null)
            {
                _width = width;
                _height = height;
                _memBitmap = new Bitmap(width, height);
                InmemoryGraphics = Graphics.FromImage(_memBitmap);
            }
        }

        public void Render(Graphics realGraphics)
        {
            if (_memBitmap != null)
            {
                Rectangle rect = new Rectangle(0, 0, _width, _height);
                realGraphics.DrawImage(_memBitmap, rect, 0, 0, _width, _height, GraphicsUnit.Pixel);
            }
        }

        /// <summary>
        /// Copies only the clipRect area of the buffer to the same coordinates on the target.
        /// </summary>
        public void Render(Graphics realGraphics, Rectangle clipRect)
        {
            if (_memBitmap != null)
            {
                realGraphics.DrawImage(_memBitmap, clipRect.X, clipRect.Y, clipRect, GraphicsUnit.Pixel);
            }
        }

        public void Dispose()
        {
            if (_memBitmap != null)
            {
                _memBitmap.Dispose();
                _memBitmap = null;
            }
            if (InmemoryGraphics != null)
            {
                InmemoryGraphics.Dispose();
                InmemoryGraphics = null;
            }
        }

    }
}
