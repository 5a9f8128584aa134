using Android.Content;
using Android.Runtime;
using Android.Util;

namespace Belrevex.Mediaplayer.Sdk
{
	/// <summary>
	/// The player view the app plays camera streams in.
	/// </summary>
	[global::Android.Runtime.Register ("belrevex/mediaplayer/sdk/SmartBufferMediaplayer", DoNotGenerateAcw=true)]
	public partial class SmartBufferMediaplayer : MediaPlayer {
		public SmartBufferMediaplayer (Context context, IAttributeSet attrs) : base (context, attrs)
		{
		}
	}
}
