/*
 * Draws a fixed red outline marker of two overlapping squares and four small corner squares, in
 * pixel coordinates that ignore the view's size.
 */
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Util;
using Android.Views;
using Java.IO;

namespace SOLDERA.ZALSALIN.Mobile.Droid.ZaldeLio.AR
{
    public class ARMarkerView : View
    {
        // Can also "new" a paint since you don't need specialized functionality.
        private Paint paint;

        public ARMarkerView(Context context) : base(context)
        {
            Initialize();
        }

        public ARMarkerView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize();
        }

        public ARMarkerView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            Initialize();
        }

        /// <summary>
        /// Every constructor calls this, so OnDraw never finds the paint null.
        /// </summary>
        private void Initialize()
        {
            paint = new Paint();
        }

        protected override void OnDraw(Canvas canvas)
        {
            base.OnDraw(canvas);
            // Style, colour and width are reapplied on each draw.
            paint.SetStyle(Paint.Style.Stroke);
            paint.Color = Color.Red;
            paint.StrokeWidth = 10;
            // Two 150-pixel squares offset by 50, overlapping at 100..200 on both axes.
            canvas.DrawRect(50, 50, 200, 200, paint);
            canvas.DrawRect(100, 100, 250, 250, paint);
            // These four 50-pixel squares mark the corners of the shared 50..250 bounding box.
            canvas.DrawRect(50, 50, 100, 100, paint);
            canvas.DrawRect(200, 200, 250, 250, paint);
            canvas.DrawRect(50, 200, 100, 250, paint);
            canvas.DrawRect(200, 50, 250, 100, paint);
        }
    }
}
