using System;

namespace NordeLin.Core
{
    /// <summary>
    /// What the talk-back control shows: offline, live with an icon and text, or loading.
    /// </summary>
    public class AudioBackStatus
    {
        public enum Mode
        {
            Offline,
            Live,
            Loading
        }

        public Mode CurrentMode { get; set; }
        public string IconResourceName { get; set; }
        public string Text { get; set; }
        public int Progress { get; set; }
        public bool IsGen2 { get; set; }
        public Action OnAnimationEnd { get; set; }
    }
}
