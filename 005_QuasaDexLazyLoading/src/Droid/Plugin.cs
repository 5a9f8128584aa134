using Android.Graphics;
using Android.Widget;
using MvvmCross.Platform;
using MvvmCross.Platform.IoC;
using MvvmCross.Platform.Plugins;
using QuasaDex.LazyLoading.Core;

namespace QuasaDex.LazyLoading.Droid
{
    /// <summary>
    /// Registers the Android lazy loading services; both lazy loading interfaces share one service.
    /// </summary>
    public class Plugin : IMvxPlugin
    {
        public void Load()
        {
            Mvx.LazyConstructAndRegisterSingleton<INMImageLoadingService<Bitmap>, NMBitmapLoadingService>();

            var lazyLoadingServiceCreator = new MvxLazySingletonCreator(typeof(NMLazyLoadingService));
            Mvx.LazyConstructAndRegisterSingleton<INMLazyLoadingService<Bitmap, ImageView>>(() => (INMLazyLoadingService<Bitmap, ImageView>)lazyLoadingServiceCreator.Instance);
            Mvx.LazyConstructAndRegisterSingleton<INMDiskCachingLazyLoadingService>(() => (INMDiskCachingLazyLoadingService)lazyLoadingServiceCreator.Instance);
        }
    }
}
