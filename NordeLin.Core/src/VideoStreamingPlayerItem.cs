/*
 * Bundles a Camera with a stream URL and a flag showing whether the remote URL is in use; all
 * three stay settable after construction.
 */
namespace NordeLin.Core
{
    public class VideoStreamingPlayerItem
    {
        public VideoStreamingPlayerItem(Camera camera, string videoStreamingURL, bool isRemoteUrl)
        {
            this.Camera            = camera;
            this.VideoStreamingURL = videoStreamingURL;
            this.IsUsingRemoteUrl  = isRemoteUrl;
        }

        public Camera Camera { get; set; }
        public string VideoStreamingURL { get; set; }
        public bool IsUsingRemoteUrl { get; set; }
    }
}
