/*
 * Registers the Android services when MvvmCross loads the plugin. Each is a lazy singleton, made
 * on first resolve; NMLazyLoadingService receives the registered bitmap decoder in its
 * constructor.
 */
using Android.Graphics;
using Android.Widget;
using MvvmCross.Platform;
using MvvmCross.Platform.Plugins;
using QuasaDex.LazyLoading.Core;

namespace QuasaDex.LazyLoading.Droid
{
    /// <summary>
    /// Registers the Android lazy loading services.
    /// </summary>
    public class Plugin : IMvxPlugin
    {
        public void Load()
        {
            Mvx.LazyConstructAndRegisterSingleton<INMImageLoadingService<Bitmap>, NMBitmapLoadingService>();
            Mvx.LazyConstructAndRegisterSingleton<INMLazyLoadingService<Bitmap, ImageView>, NMLazyLoadingService>();
        }
    }
}
