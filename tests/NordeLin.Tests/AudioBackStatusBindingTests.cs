/*
 * Checks the AudioBackStatus target binding of AudioPlayBackView, created through the binding
 * registry. Each value set decides which of the view's three children, icon, text and progress
 * bar, are visible and what they show. The view is built on the main thread, and each SetValue is
 * followed by RunUntilIdle so that posted UI work has run before the children are read.
 */
using Android.App;
using Android.Views;
using Android.Widget;
using MvvmCross.Binding.Bindings.Target.Construction;
using MvvmCross.Platform;
using NordeLin.Core;
using NordeLin.UI.Droid;
using Xunit;

namespace NordeLin.Tests
{
    public class AudioBackStatusBindingTests
    {
        [Fact]
        public void TheStatusSwitchesTheTalkBackControlBetweenLiveLoadingAndOffline()
        {
            using (var app = new TestApp())
            {
                app.Device.Launch();
                AudioPlayBackView view = null;
                app.Device.RunOnMain(() => view = new AudioPlayBackView(Application.Context));
                var binding = Mvx.Resolve<IMvxTargetBindingFactoryRegistry>().CreateBinding(view, "AudioBackStatus");
                // The children are read by position: the icon at 0, the text at 1 and the progress
                // bar at 2.
                var icon = (ImageView)view.GetChildAt(0);
                var text = (TextView)view.GetChildAt(1);
                var progress = (ProgressBar)view.GetChildAt(2);
                var ended = 0;

                binding.SetValue(new AudioBackStatus { CurrentMode = AudioBackStatus.Mode.Live, IconResourceName = "ic_audio_back_live", Text = "Talking", OnAnimationEnd = () => ended++ });
                app.Device.RunUntilIdle();
                // Live shows the named drawable and the text and hides the progress bar.
                Assert.Equal(("@drawable/ic_audio_back_live", ViewStates.Visible, "Talking", ViewStates.Gone), (icon.Drawable?.ToString(), icon.Visibility, text.Text, progress.Visibility));

                binding.SetValue(new AudioBackStatus { CurrentMode = AudioBackStatus.Mode.Loading, Progress = 40, Text = "Connecting", OnAnimationEnd = () => ended++ });
                app.Device.RunUntilIdle();
                // Loading hides the icon and shows the progress bar with the given value.
                Assert.Equal((ViewStates.Gone, "Connecting", ViewStates.Visible, 40), (icon.Visibility, text.Text, progress.Visibility, progress.Progress));

                binding.SetValue(new AudioBackStatus { CurrentMode = AudioBackStatus.Mode.Offline, OnAnimationEnd = () => ended++ });
                app.Device.RunUntilIdle();
                // Offline hides all three children, and ended reaches 3, so the three
                // OnAnimationEnd callbacks ran three times in all.
                Assert.Equal((ViewStates.Gone, ViewStates.Gone, ViewStates.Gone, 3), (icon.Visibility, text.Visibility, progress.Visibility, ended));
            }
        }
    }
}
