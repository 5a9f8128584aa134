/*
 * A ProgressBar that also draws a goal marker, a filled circle or a vertical line, at a chosen
 * progress position on top of the normal bar. Init sets the defaults first; XML attributes, when
 * present, then override the goal, marker size, colour, stroke width and shape. Setting
 * GoalProgress or GoalColor triggers a redraw, and a negative goal hides the marker.
 */
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Runtime;
using Android.Util;
using Android.Widget;
using System;
using Android.Views;

namespace NordeLin.UI.Droid
{
    /// <summary>
    /// Registers this Java class name so layouts can refer to the view by it.
    /// </summary>
    [Register("nordelin.ui.droid.GoalProgressBar")]
    public class GoalProgressBar : ProgressBar
    {
        public enum ShapeType
        {
            Circle,
            Line
        }

        private int _goalProgress;
        private float _shapeLength;

        private Paint _paint;

        private ShapeType _shapeType;

        public GoalProgressBar(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) 
        {
            // Views created from a JNI handle get only the defaults, with no XML attributes read.
            Init();
        }

        public GoalProgressBar(Context context) : base(context) 
        {
            Init();
        }

        public GoalProgressBar(Context context, IAttributeSet attrs) : base(context, attrs) 
        {
            Init();
            // ReadCustomAttrs must follow Init because it writes into _paint and uses its
            // StrokeWidth as a default.
            ReadCustomAttrs(attrs);
        }

        public GoalProgressBar(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
            Init();
            ReadCustomAttrs(attrs);
        }

        private void Init()
        {
            // -1 means no marker is drawn; a shape length of -1 means the size is derived from
            // Height.
            _goalProgress = -1;
            _shapeLength = -1;
            _shapeType = ShapeType.Circle;

            _paint = new Paint(PaintFlags.AntiAlias);
            _paint.Color = Color.Green;
            // Fill colours the circle, while DrawLine uses StrokeWidth for the line's thickness.
            _paint.SetStyle(Paint.Style.Fill);
        }

        private void ReadCustomAttrs(IAttributeSet attrs)
        {
            TypedArray styledAttributes = Context.ObtainStyledAttributes(attrs, Resource.Styleable.GoalProgressBar, 0, 0);

            try
            {
                _goalProgress = styledAttributes.GetInt(Resource.Styleable.GoalProgressBar_progress, -1);
                _shapeLength = styledAttributes.GetDimension(Resource.Styleable.GoalProgressBar_shape_length, -1);
                _paint.Color = styledAttributes.GetColor(Resource.Styleable.GoalProgressBar_shape_color, (int)Color.Green);
                _paint.StrokeWidth = styledAttributes.GetDimension(Resource.Styleable.GoalProgressBar_shape_stroke, _paint.StrokeWidth);
                // Any stored value other than Circle's selects Line.
                _shapeType = styledAttributes.GetInt(Resource.Styleable.GoalProgressBar_shape_type, (int)ShapeType.Circle) == (int)ShapeType.Circle ?
                    ShapeType.Circle : ShapeType.Line;
            }
            finally
            {
                // Recycle runs in finally, so the TypedArray is released even if reading an
                // attribute throws.
                styledAttributes.Recycle();
            }
        }

        public int GoalProgress
        {
            get
            {
                return _goalProgress;
            }
            set
            {
                _goalProgress = value;
                Invalidate();
            }
        }

        public int GoalColor
        {
            set
            {
                // The value is a packed ARGB integer.
                _paint.Color = new Color(value);
                Invalidate();
            }
        }

        protected override void OnDraw(Canvas canvas)
        {
            base.OnDraw(canvas);

            if (_goalProgress >= 0)
            {
                // The calculation uses integer arithmetic and multiplies before dividing. For
                // example, Width 200, goal 30 and Max 100 give 6000 / 100 = 60, and adding
                // PaddingLeft 8 gives x = 68.
                float startX = Width * _goalProgress / Max + PaddingLeft;
                float centerY = Height / 2;


                switch (_shapeType)
                {
                    case ShapeType.Circle:
                        // With no positive length the radius is half the height, for example 41 /
                        // 2 = 20 in integers. The centre sits at startX + radius, so the circle's
                        // left edge lies on the goal position.
                        float radius = _shapeLength > 0 ? _shapeLength / 2 : Height / 2;

                        canvas.DrawCircle(startX + radius, centerY, radius, _paint);
                        break;
                    case ShapeType.Line:
                        float halfHeight = _shapeLength > 0 ? _shapeLength / 2 : Height / 2;

                        // The line extends halfHeight above and below the vertical centre.
                        var startY = centerY + halfHeight;
                        var endY = centerY - halfHeight;

                        canvas.DrawLine(startX, startY, startX, endY, _paint);
                        break;
                    default:
                        break;
                }
            }
        }
    }
}
