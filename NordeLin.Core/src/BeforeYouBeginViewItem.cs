/*
 * Holds the hint text and separator visibility flags for one entry of a list.
 */
namespace NordeLin.Core {
	public class BeforeYouBeginViewItem {
		public bool IsTopSeparatorVisible {
			get; set;
		}
		public string Hint {
			get; set;
		}
		public bool IsBottomSeparatorVisible {
			get; set;
		}
		public bool IsWideBottomSeparatorVisible {
			get; set;
		}
	}
}
