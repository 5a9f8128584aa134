/*
 * Three child views, an icon, a text and a progress bar, are created in code and stacked in the
 * frame. Each mode sets their contents, passes to Show which of them to display, and then calls
 * its callback at once on the calling thread.
 */
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace NordeLin.UI.Droid
{
    /// <summary>
    /// The talk-back control: offline shows nothing; live shows an icon and a text; loading shows
    /// a text and a progress bar. Each switch ends at once and then calls its callback.
    /// </summary>
    [Register("nordelin.ui.droid.AudioPlayBackView")]
    public class AudioPlayBackView : FrameLayout
    {
        private readonly ImageView _iconView;
        private readonly TextView _textView;
        private readonly ProgressBar _progressBar;

        /// <summary>
        /// This is for creation in code; the two-argument form is the one used when a layout is
        /// inflated, which finds the class by the Java name given in Register.
        /// </summary>
        public AudioPlayBackView(Context context) : this(context, null)
        {
        }

        public AudioPlayBackView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            _iconView = new ImageView(context);
            _textView = new TextView(context);
            _progressBar = new ProgressBar(context);
            AddView(_iconView);
            AddView(_textView);
            AddView(_progressBar);
            Show(false, false, false);
        }

        public void SwitchToOfflineMode(Action onAnimationEnd, bool isGen2)
        {
            _textView.Text = null;
            Show(false, false, false);
            onAnimationEnd?.Invoke();
        }

        public void SwitchToLiveMode(string text, int iconResource, Action onAnimationEnd, bool isGen2)
        {
            // A zero or negative resource clears the image and hides the icon, so only the text
            // shows.
            _iconView.SetImageResource(iconResource > 0 ? iconResource : 0);
            _textView.Text = text;
            Show(iconResource > 0, true, false);
            onAnimationEnd?.Invoke();
        }

        public void SwitchToLoadingMode(int progress, string text, Action onAnimationEnd, bool isGen2)
        {
            _progressBar.Progress = progress;
            _textView.Text = text;
            Show(false, true, true);
            onAnimationEnd?.Invoke();
        }

        private void Show(bool icon, bool text, bool progress)
        {
            // Hidden children are Gone rather than Invisible, so they take no room in the frame.
            _iconView.Visibility = icon ? ViewStates.Visible : ViewStates.Gone;
            _textView.Visibility = text ? ViewStates.Visible : ViewStates.Gone;
            _progressBar.Visibility = progress ? ViewStates.Visible : ViewStates.Gone;
        }
    }
}
