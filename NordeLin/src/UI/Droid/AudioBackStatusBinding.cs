/*
 * An MvvmCross target binding that takes an AudioBackStatus value and switches an
 * AudioPlayBackView into offline, live or loading mode. It forwards the status text, progress,
 * animation-end callback and IsGen2 flag to the matching view method.
 */
using NordeLin.Core;
using MvvmCross.Binding.Droid.Target;
using MvvmCross.Binding.Droid.Views;
using System;

namespace NordeLin.UI.Droid
{
    public class AudioBackStatusBinding : MvxAndroidTargetBinding
    {
        public AudioBackStatusBinding(AudioPlayBackView view) : base(view)
        {
        }

        protected override void SetValueImpl(object target, object value)
        {
            var view = target as AudioPlayBackView;
            if (view != null)
            {
                // Values of any other type, including null, leave the view unchanged.
                if (value is AudioBackStatus backStatus)
                {
                    var context = view.Context;
                    switch (backStatus.CurrentMode)
                    {
                        case AudioBackStatus.Mode.Offline:
                            // Offline mode always passes false as the last argument instead of
                            // IsGen2.
                            view.SwitchToOfflineMode(backStatus.OnAnimationEnd, false);
                            break;
                        case AudioBackStatus.Mode.Live:
                            // The icon is looked up by name as a drawable in the app's package. An
                            // empty name gives -1, and Android's GetIdentifier returns 0 for a
                            // name it cannot find.
                            int iconResource = !string.IsNullOrEmpty(backStatus.IconResourceName) ? context.Resources.GetIdentifier(backStatus.IconResourceName,
                                "drawable", context.PackageName) : -1;
                            view.SwitchToLiveMode(backStatus.Text, iconResource, backStatus.OnAnimationEnd, backStatus.IsGen2);
                            break;
                        case AudioBackStatus.Mode.Loading:
                            view.SwitchToLoadingMode(backStatus.Progress, backStatus.Text, backStatus.OnAnimationEnd, backStatus.IsGen2);
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Declares AudioBackStatus as the value type this binding accepts.
        /// </summary>
        public override Type TargetType => typeof(AudioBackStatus);
    }
}
