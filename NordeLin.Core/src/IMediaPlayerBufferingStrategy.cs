namespace NordeLin.Core
{
    /// <summary>
    /// How the video player buffers a stream.
    /// </summary>
    public interface IMediaPlayerBufferingStrategy
    {
    }
}
