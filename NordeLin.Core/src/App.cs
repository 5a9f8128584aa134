using MvvmCross.Core.ViewModels;
using MvvmCross.Platform.IoC;

namespace NordeLin.Core
{
    /// <summary>
    /// The app: registers the core services and starts with the splash screen.
    /// </summary>
    public class App : MvxApplication
    {
        public override void Initialize()
        {
            CreatableTypes()
                .EndingWith("Service")
                .AsInterfaces()
                .RegisterAsLazySingleton();

            RegisterAppStart<SplashViewModel>();
        }
    }
}
