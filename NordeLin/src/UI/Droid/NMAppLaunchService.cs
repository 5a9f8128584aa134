/*
 * Starts the app from outside any activity, either at its main launcher activity or at a deep
 * link. The application context comes from MvvmCross, and every intent gets NewTask and ClearTop.
 * With no deep link, the launcher type is found by reflection. The code scans the loaded
 * assemblies for an activity marked MainLauncher, and if none is found it logs an error and starts
 * nothing.
 */
using System;
using System.Linq;
using Android.App;
using Android.Content;
using NordeLin.Core;
using MvvmCross.Platform;
using MvvmCross.Platform.Droid;
using MvvmCross.Platform.IoC;
using QuasaDex.Core.Droid;

namespace NordeLin.UI.Droid
{
    public class NMAppLaunchService : INMAppLaunchService
    {
        public void LaunchApp(NMDeepLink deepLink = null)
        {
            // The application context has no task of its own, which is why each intent below needs
            // NewTask.
            var applicationContext = Mvx.Resolve<IMvxAndroidGlobals>().ApplicationContext;

            if (deepLink == null)
            {
                var mainLauncherActivityType = FindMainLauncherType();
                if (mainLauncherActivityType != null)
                {
                    var intent = new Intent(applicationContext, mainLauncherActivityType);
                    intent.AddFlags(ActivityFlags.NewTask | ActivityFlags.ClearTop);
                    applicationContext.StartActivity(intent);
                }
                else
                {
                    Mvx.Error("Error launching app via IAppLaunchService: no main launcher activity found");
                }
            }
            else
            {
                // The deep link is sent as a generic VIEW intent, so the system chooses the
                // activity that handles its absolute URI.
                var intent = new Intent(Intent.ActionView, Android.Net.Uri.Parse(deepLink.Uri.AbsoluteUri));
                intent.AddFlags(ActivityFlags.NewTask | ActivityFlags.ClearTop);
                applicationContext.StartActivity(intent);
            }
        }

        private Type FindMainLauncherType()
        {
            foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                // Filters creatable types that carry ActivityAttribute, keeping a type if any one
                // of its ActivityAttribute instances has MainLauncher set.
                var activityInformationEnumerable = assembly.CreatableTypes().WithAttribute<ActivityAttribute>().Where(activityType =>
                {
                    var attributeData = activityType.GetCustomAttributes(typeof (ActivityAttribute), false);
                    var activityAttributeInformationDetected = false;
                    foreach (var attribute in attributeData)
                    {
                        var activityAttribute = attribute as ActivityAttribute;
                        activityAttributeInformationDetected |= activityAttribute.MainLauncher;
                    }

                    return activityAttributeInformationDetected;
                });

                // Returns a match from the first assembly that has one, in the order GetAssemblies
                // yields them. If several activities in that assembly qualify, the first is taken.
                if (activityInformationEnumerable.Any())
                {
                    return activityInformationEnumerable.FirstOrDefault();
                }
            }

            return null;
        }
    }
}
