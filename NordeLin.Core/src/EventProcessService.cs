/*
 * Mirrors the camera service for events. LoadEventsFromBackend replaces the shared event list with
 * the backend's list. Snapshots are cached as PNG files named by event id, and are downloaded only
 * when the caller refuses the cache or no file exists yet.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using MvvmCross.Plugins.File;

namespace NordeLin.Core
{
    /// <summary>
    /// Loads the events of the user's cameras from the backend into the event data and downloads
    /// their snapshots.
    /// </summary>
    public class EventProcessService : IEventProcessService
    {
        private readonly IRestService _restService;
        private readonly IBackendUrlProviderService _backendUrlProviderService;
        private readonly IEventDataService _eventDataService;
        private readonly IMvxFileStore _fileStore;

        public EventProcessService(IRestService restService, IBackendUrlProviderService backendUrlProviderService, IEventDataService eventDataService, IMvxFileStore fileStore)
        {
            _restService = restService;
            _backendUrlProviderService = backendUrlProviderService;
            _eventDataService = eventDataService;
            _fileStore = fileStore;
        }

        public async Task LoadEventsFromBackend()
        {
            // The whole list is replaced, so the per-camera counts from the event data service
            // reflect only this latest load.
            _eventDataService.Events = await _restService.GetParsedResponseAsync<List<Event>>(_backendUrlProviderService.GetEventsUrl(), true);
        }

        public async Task<string> GetCachedOrDownloadedEventSnapshot(string eventId, bool allowCached)
        {
            var fileName = $"snapshots/event-{eventId}.png";
            // With allowCached false the snapshot is always downloaded, even if a file exists; the
            // native path returned is the same either way.
            if (!allowCached || !_fileStore.Exists(fileName))
            {
                await _fileStore.DownloadFileAsync(GetSnapshotStream(_backendUrlProviderService.GetEventSnapshotUrl(eventId)), fileName);
            }

            return _fileStore.NativePath(fileName);
        }

        private async Task<Stream> GetSnapshotStream(Uri url)
        {
            var response = await _restService.GetResponseAsync(url, true);
            if (!response.IsSuccessStatusCode)
            {
                // Any non-success status, 401 included, becomes UnavailableEventSnapshotException
                // here, whereas camera snapshots go through ExceptionHelper.
                throw new UnavailableEventSnapshotException(response);
            }

            return await response.Content.ReadAsStreamAsync();
        }
    }
}
