/*
 * Exercises the core data helpers on one launched app shared by every test in the class: temporary
 * credentials, the contact store, share validity, the log collector, merging the camera list,
 * downloads into the app's files folder and paragraph splitting. Because the services are shared,
 * each test uses its own keys. Checks that resolve a service a second time show that the state
 * lives in the registered instance.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using MvvmCross.Platform;
using MvvmCross.Plugins.File;
using NordeLin.Core;
using NordeLin.Library.Core;
using Xunit;

namespace NordeLin.Tests
{
    public class DataHelperTests : IClassFixture<LaunchedApp>
    {
        private readonly TestApp _app;

        public DataHelperTests(LaunchedApp launched)
        {
            _app = launched.App;
        }

        /// <summary>
        /// Full path of a file that the store saves under a relative name, rooted at the app's
        /// files folder.
        /// </summary>
        private static string FilesPath(string name) => Path.Combine(Android.App.Application.Context.FilesDir.AbsolutePath, name);

        [Fact]
        public void TemporaryCredentialsAreKeptPerCameraAndRoute()
        {
            var credentials = Mvx.Resolve<ICameraTemporaryCredentialsDataService>();
            var cloud = new CameraCredentials { User = "cloud" };
            var local = new CameraCredentials { User = "local" };
            var otherLocal = new CameraCredentials { User = "other" };
            credentials.PutCredentialsForCamera("cam-1", CameraRoute.Cloud, cloud);
            credentials.PutCredentialsForCamera("cam-1", CameraRoute.Local, local);
            credentials.PutCredentialsForCamera("cam-2", CameraRoute.Local, otherLocal);

            // A fresh resolve still returns the same object. The route list must also come back in
            // insertion order, because array equality is order-sensitive.
            Assert.Same(local, Mvx.Resolve<ICameraTemporaryCredentialsDataService>().GetCredentialsForCamera("cam-1", CameraRoute.Local));
            Assert.Equal(new[] { local, otherLocal }, credentials.GetAllCredentialsForRoute(CameraRoute.Local));

            // Removing by camera id drops every route for that camera, so its cloud entry is gone
            // too, while cam-2 keeps its local one.
            credentials.RemoveCredentialsForCamera("cam-1");
            Assert.Null(credentials.GetCredentialsForCamera("cam-1", CameraRoute.Cloud));
            Assert.Equal(new[] { otherLocal }, credentials.GetAllCredentialsForRoute(CameraRoute.Local));
            Assert.Equal(CameraEnums.CameraCredentialsType.Local, CameraRoute.Local.ToCameraCredentialsType());
        }

        [Fact]
        public void PickedContactsAreKeptUnderTheirNickName()
        {
            Mvx.Resolve<IContactDataService>().Contacts.Add(new Contact { NickName = ContactPickerHelper.GenerateNickName("ann@example.com", "Ann", "Lee") });

            // The nick name is the first and last name followed by the address in brackets. Single
            // also requires that no other test in this class adds a contact.
            Assert.Equal("Ann Lee (ann@example.com)", Mvx.Resolve<IContactDataService>().Contacts.Single().NickName);
        }

        [Theory]
        [InlineData(0, 1, true)]
        [InlineData(-1, 48, false)]
        [InlineData(1, 0, false)]
        public void ACameraShareIsValidFromTodayWithAnEndAfterItsStart(int startInDays, int hours, bool valid)
        {
            // The start is one hour into the chosen day, and the end follows it by the given
            // hours. Today 01:00 to 02:00 is valid. A start yesterday fails even with an end two
            // days later, and an end equal to the start fails.
            var start = DateTime.Today.AddDays(startInDays).AddHours(1);

            Assert.Equal(valid, new CameraContact { StartDate = start, EndDate = start.AddHours(hours) }.IsValid());
        }

        [Fact]
        public void CollectedLogsAreFramedAndAnnounced()
        {
            var logs = Mvx.Resolve<ICollectLogsService>();
            var changes = 0;
            var ends = 0;
            logs.LogsChanged += (s, e) => changes++;
            logs.LogsEnded += (s, e) => ends++;

            logs.Start("connecting", "connected");
            logs.End("done");

            // Expected text: a STARTING header, the two start lines, a star rule, the end line,
            // another rule, then an ENDED footer. Start and End together raise LogsChanged twice
            // and LogsEnded once.
            var lines = Mvx.Resolve<ICollectLogsService>().Logs.Split(Environment.NewLine);
            Assert.StartsWith("======= STARTING at ", lines[0]);
            Assert.Equal(new[] { "connecting", "connected", "**************", "done", "**************" }, lines.Skip(1).Take(5));
            Assert.StartsWith("======= ENDED at ", lines[6]);
            Assert.Equal((2, 1), (changes, ends));

            // Reset empties the text and raises one more change.
            logs.Reset();
            Assert.Equal(("", 3), (logs.Logs, changes));
        }

        [Theory]
        [InlineData("cam-1 cam-2 cam-3", "cam-3 cam-4 cam-1")]
        [InlineData("cam-1 cam-2", "cam-2 cam-1 cam-3")]
        public void TheCameraListFollowsANewListKeepingItsRows(string shown, string received)
        {
            var ids = (string text) => text.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            var rows = ids(shown).Select(id => new CameraListViewItem(new Camera { CameraId = id }, null)).ToList();
            var before = rows.ToDictionary(r => r.Id);
            var cameras = ids(received).Select(id => new Camera { CameraId = id }).ToList();
            var subscriptions = new List<string> { "basic" };

            // For shown cam-1 cam-2 cam-3 and received cam-3 cam-4 cam-1, the list must become
            // cam-3 cam-4 cam-1. Cam-3 and cam-1 keep their row objects, cam-2 is dropped and
            // cam-4 gets a new row holding the very subscriptions list passed in. Every row then
            // holds the received Camera instance.
            rows.UpdateFromNewCameraList(cameras, subscriptions);

            Assert.Equal(ids(received), rows.Select(r => r.Id));
            Assert.All(rows.Zip(cameras), pair => Assert.Same(pair.Second, pair.First.Camera));
            foreach (var row in rows)
                if (before.TryGetValue(row.Id, out var old))
                    Assert.Same(old, row);
                else
                    Assert.Same(subscriptions, row.SubscriptionTypes);
        }

        [Fact]
        public async Task ADownloadIsStoredInTheAppsFiles()
        {
            var client = new HttpClient();

            await Mvx.Resolve<IMvxFileStore>().DownloadFileAsync(client.GetStreamAsync(_app.BackendUrl + "features"), "downloads/features.json");

            // The stored text must equal a second fetch of the same backend path.
            Assert.Equal(await client.GetStringAsync(_app.BackendUrl + "features"), File.ReadAllText(FilesPath("downloads/features.json")));
        }

        [Fact]
        public async Task AFailedDownloadStoresNothing()
        {
            var download = Mvx.Resolve<IMvxFileStore>().DownloadFileAsync(new HttpClient().GetStreamAsync(_app.BackendUrl + "missing"), "downloads/missing.json");

            // The request failure surfaces through the download task, and no file is left at the
            // target path.
            await Assert.ThrowsAsync<HttpRequestException>(() => download);
            Assert.False(File.Exists(FilesPath("downloads/missing.json")));
        }

        [Fact]
        public void LongTextsSplitIntoParagraphsAtBlankLines()
        {
            // The input holds literal backslash-n pairs. The split turns them into real newlines
            // that stay at the start of the following paragraph, and text without them comes back
            // as one paragraph.
            Assert.Equal(new[] { "First.", "\n\nSecond." }, CoreTextUtils.SplitTextToParagraphs("First.\\n\\nSecond."));
            Assert.Equal(new[] { "One paragraph." }, CoreTextUtils.SplitTextToParagraphs("One paragraph."));
        }
    }
}
