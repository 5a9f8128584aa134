/*
 * A text view showing a Wi-Fi strength as text such as "75 %", keeping the last value in Percent.
 */
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Widget;

namespace NordeLin.UI.Droid
{
    /// <summary>
    /// Shows a Wi-Fi signal strength in percent.
    /// </summary>
    [Register("nordelin.ui.droid.WifiInfoView")]
    public class WifiInfoView : TextView
    {
        /// <summary>
        /// The attribute-set constructor lets layouts inflate this view under its registered Java
        /// name.
        /// </summary>
        public WifiInfoView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public int Percent { get; private set; }

        public void SetPercent(int percent, bool animated)
        {
            Percent = percent;
            Text = percent + " %";
        }
    }
}
