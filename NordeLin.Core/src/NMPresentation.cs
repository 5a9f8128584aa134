using System.Collections.Generic;
using MvvmCross.Core.ViewModels;

namespace NordeLin.Core
{
    /// <summary>
    /// Presentation values a navigation request carries to the presenter: whether the new view
    /// becomes the only one on the stack, and whether it is shown with an animation (the default).
    /// </summary>
    public static class NMPresentation
    {
        private const string ForceRootKey = "NMPresentation.ForceRoot";
        private const string AnimatedKey = "NMPresentation.Animated";

        public static IMvxBundle ForceRootAndAnimation(bool animated)
        {
            return new MvxBundle(new Dictionary<string, string>
            {
                { ForceRootKey, bool.TrueString },
                { AnimatedKey, animated.ToString() }
            });
        }

        public static bool IsRootForced(MvxViewModelRequest request) => ReadBool(request, ForceRootKey, false);

        public static bool IsAnimated(MvxViewModelRequest request) => ReadBool(request, AnimatedKey, true);

        private static bool ReadBool(MvxViewModelRequest request, string key, bool defaultValue)
        {
            if (request.PresentationValues != null && request.PresentationValues.TryGetValue(key, out var text) && bool.TryParse(text, out var value))
            {
                return value;
            }

            return defaultValue;
        }
    }
}
