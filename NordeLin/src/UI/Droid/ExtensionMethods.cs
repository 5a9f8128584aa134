/*
 * Extension helpers for Android views: one switches a menu item between enabled and checkable with
 * a fully opaque icon, and disabled and uncheckable with a dimmed icon; the other two pass
 * edge-effect color and pull calls straight through to the platform methods.
 */
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Color = Android.Graphics.Color;

namespace NordeLin.UI.Droid
{
    public static class IMenuItemExtensions
    {
        public static void SetEnabledAndCheckableWithColor(this IMenuItem item, bool enable)
        {
            if (enable)
            {
                if (item.Icon != null)
                {
                    // Mutate gives this item its own drawable state, so changing alpha does not
                    // dim other users of the same icon resource.
                    item.Icon.Mutate().Alpha = 255;
                }

                item.SetCheckable(true);
                item.SetEnabled(true);
            }
            else
            {
                if (item.Icon != null)
                {
                    item.Icon.Mutate().Alpha = 70;
                }

                item.SetCheckable(false);
                item.SetEnabled(false);
            }
        }
    }

    public static class EdgeEffectExtensions
    {
        public static void SetCompatColor(this EdgeEffect edgeEffect, Color color)
        {
            edgeEffect.SetColor(color);
        }

        public static void OnPullCompat(this EdgeEffect edgeEffect, float deltaDistance, float displacement)
        {
            edgeEffect.OnPull(deltaDistance, displacement);
        }
    }
}
