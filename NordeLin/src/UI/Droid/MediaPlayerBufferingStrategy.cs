using NordeLin.Core;

namespace NordeLin.UI.Droid
{
    /// <summary>
    /// The player's buffering strategy; it holds no choice of its own: the player configuration sets
    /// latency-first buffering.
    /// </summary>
    public class MediaPlayerBufferingStrategy : IMediaPlayerBufferingStrategy
    {
    }
}
