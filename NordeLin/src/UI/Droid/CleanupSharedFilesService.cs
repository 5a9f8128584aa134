/*
 * Deletes leftover shared files from the top level of external storage in three passes. The first
 * two passes each check one fixed file name, SharedImageFileNameV1_0 and then
 * SharedVideoFileNameV1_0_0. The third pass deletes every top-level file whose name matches
 * CleanupSharedFilesRegex.SharedFileV1_1Regex. Each pass reads the storage root again and traces
 * its own deletion or listing exceptions instead of throwing them, so a file that cannot be
 * removed does not stop the later passes. Subdirectories are never scanned.
 */
using System;
using System.IO;

using MvvmCross.Platform;

using NordeLin.Core;

namespace NordeLin.UI.Droid {

	public class CleanupSharedFilesService : ICleanupSharedFilesService {

		// This is kept as a string because no resource IDs are assigned to the UI.Droid project
		private const string LogTag = "CLEANUP";

		private const string SharedVideoFileNameV1_0_0 = "Video_from_Ixdalin_Cam.mp4";

		private const string SharedImageFileNameV1_0 = "CAMERATOSENDINEMAIL.jpeg";

		/// <summary>
		/// The passes run in a fixed order, with both fixed-name checks before the pattern scan.
		/// The root path traced here is only for logging; each pass reads it again.
		/// </summary>
		public void CleanupSharedFiles() {
			var externalStorageRoot = global::Android.OS.Environment.ExternalStorageDirectory.AbsolutePath;
			Mvx.TaggedTrace(LogTag, "Starting clean up of shared files from external storage at path '{0}'", externalStorageRoot);

			CleanupSharedFilesFromV1_0();
			CleanupSharedFilesFromV1_0_1();
			CleanupSharedFilesFromV1_1();
		}

		private void CleanupSharedFilesFromV1_1() {
			var externalStorageRoot = global::Android.OS.Environment.ExternalStorageDirectory.AbsolutePath;

			try {
				// Directory.GetFiles returns full paths for the root's direct children only. Files
				// in subfolders are never considered.
				foreach (var file in Directory.GetFiles(externalStorageRoot)) {
					if (Matchesv1_1SharedFilePattern(file)) {
						Mvx.TaggedTrace(LogTag, "File '{0}' matches v1.1+ file pattern, trying to delete file", file);

						// This inner catch lets the loop move on after a single failed delete. The
						// outer catch only handles a failure to list the directory.
						try {
							File.Delete(file);
						} catch (Exception e) {
							Mvx.TaggedTrace(LogTag, "Exception occurred trying to delete shared video file from v1.1 from path '{0}': {1}", file, e);
						}
					} else {
						Mvx.TaggedTrace(LogTag, "File '{0}' does not match v1.1+ file pattern, skipping file", file);
					}
				}
			} catch (Exception e) {
				Mvx.TaggedTrace(LogTag, "Exception occurred trying to get files in external storage at path '{0}': {1}", externalStorageRoot, e);
			}
		}

		private bool Matchesv1_1SharedFilePattern(string filePath) {
			var fileName = Path.GetFileName(filePath);
			// The pattern is tested against the bare file name, not the path, so '/root/a.mp4' is
			// checked as 'a.mp4'.
			return CleanupSharedFilesRegex.SharedFileV1_1Regex.IsMatch(fileName);
		}

		private void CleanupSharedFilesFromV1_0_1() {
			var externalStorageRoot = global::Android.OS.Environment.ExternalStorageDirectory.AbsolutePath;
			var mp4FileToDelete = Path.Combine(externalStorageRoot, SharedVideoFileNameV1_0_0);

			// File.Exists returns false instead of throwing for a missing or inaccessible path. In
			// that case the method only writes a trace.
			if (File.Exists(mp4FileToDelete)) {
				Mvx.TaggedTrace(LogTag, "File '{0}' matches v1.0.1 file pattern, trying to delete file", mp4FileToDelete);

				try {
					File.Delete(mp4FileToDelete);
				} catch (Exception e) {
					Mvx.TaggedTrace(LogTag, "Exception occurred trying to delete shared video file from v1.0.1 from path '{0}': {1}", mp4FileToDelete, e);
				}
			} else {
				Mvx.TaggedTrace(LogTag, "File matching v1.0.1 file pattern did not exist");
			}
		}

		private void CleanupSharedFilesFromV1_0() {
			var externalStorageRoot = global::Android.OS.Environment.ExternalStorageDirectory.AbsolutePath;
			var imageFileToDelete = Path.Combine(externalStorageRoot, SharedImageFileNameV1_0);
			
			if (File.Exists(imageFileToDelete)) {
				Mvx.TaggedTrace(LogTag, "File '{0}' matches v1.0 file pattern, trying to delete file", imageFileToDelete);
				
				try {
					File.Delete(imageFileToDelete);
				} catch (Exception e) {
					Mvx.TaggedTrace(LogTag, "Exception occurred trying to delete shared image file from v1.0 from path '{0}': {1}", imageFileToDelete, e);
				}
			} else {
				Mvx.TaggedTrace(LogTag, "File matching v1.0 file pattern did not exist");
			}
		}

	}
}
