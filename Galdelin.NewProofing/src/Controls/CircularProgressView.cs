/*
 * Draws a progress ring with SkiaSharp: a light green full circle as the track, with a green arc
 * over it whose sweep follows Progress. Setting Progress clamps the value and invalidates the
 * surface, which triggers OnPaintSurface to redraw.
 */
using SkiaSharp;
using SkiaSharp.Views.Maui;
using SkiaSharp.Views.Maui.Controls;

namespace Galdelin.NewProofing.Controls;

public class CircularProgressView : SKCanvasView
{
    private float progress = 0.5f; // Valeur par défaut à 50%

    // Propriété pour contrôler la progression
    public float Progress
    {
        get { return progress; }
        set
        {
            // Clamped to 0..1, so 1.4 becomes 1 and -0.2 becomes 0, and the arc never sweeps past
            // a full turn.
            progress = Math.Min(1, Math.Max(0, value));
            InvalidateSurface();
        }
    }

    protected override void OnPaintSurface(SKPaintSurfaceEventArgs args)
    {
        base.OnPaintSurface(args);

        SKImageInfo info = args.Info;
        SKSurface surface = args.Surface;
        SKCanvas canvas = surface.Canvas;
        
        canvas.Clear(SKColors.Transparent);

        float strokeWidth = 10;
        // A 200x100 surface gives a radius of 50 - 10 = 40.
        float radius = Math.Min(info.Width, info.Height) / 2f - strokeWidth;

        SKPaint paint = new SKPaint
        {
            IsAntialias = true,
            Style = SKPaintStyle.Stroke,
            Color = SKColors.LightGreen,
            StrokeWidth = strokeWidth
        };

        SKRect arcRect = new SKRect(info.Width / 2f - radius, info.Height / 2f - radius, info.Width / 2f + radius, info.Height / 2f + radius);

        canvas.DrawCircle(info.Width / 2f, info.Height / 2f, radius, paint);

        // Reusing the paint keeps the arc at the track's stroke width.
        paint.Color = SKColors.Green;

       
        // Arc pour la progression

        using (SKPath path = new SKPath())
        {
            // The sweep starts at -90 degrees, the top of the circle; Progress 0.5 sweeps 180
            // degrees.
            path.AddArc(arcRect, -90, 360 * Progress);
            canvas.DrawPath(path, paint);
        }
    }
}
