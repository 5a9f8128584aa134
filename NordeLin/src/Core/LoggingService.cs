/*
 * Routes MvvmCross trace output into an NLog file log kept in a "logger" folder under the personal
 * folder, and can also forward it to a console trace. The constructor replaces NLog's global
 * configuration with a single rolling file target. Each Trace overload acts only when an
 * IConfigurationService resolves and has EnableDebugLogging set. It writes "[tag]: message" to the
 * file and forwards the entry to ConsoleTrace when the tag passes the enabled-tag filter. That
 * filter is read lazily from configuration and then cached. Exceptions raised while logging are
 * handed to IExceptionReportingService instead of propagating to the caller.
 */
using System;
using System.Collections.Generic;
using System.IO;
using NLog;
using NLog.Config;
using NLog.Targets;
using MvvmCross.Platform.Platform;
using MvvmCross.Platform;
using NordeLin.Library.Core;

using Environment = System.Environment;

using nlogLogger = NLog.ILogger;

namespace NordeLin.Core
{
	public class LoggingService : ILoggingService, IMvxTrace
	{
		private const string LoggerFolderName = "/logger";
		private const string LoggerFileName = "logger.log";
		/// <summary>
		/// With sequence numbering, NLog replaces {##} with a two-digit archive number, e.g.
		/// logger00.log, logger01.log.
		/// </summary>
		private const string LoggerArchiveFileName = "logger{##}.log";

		private const string LoggerFileTarget = "logfile";

		private const int LoggerMaxArchiveFiles = 4;
		/// <summary>
		/// 1048576 bytes is 1024 * 1024.
		/// </summary>
		private const int LoggerArchiveAboveSize = 1048576; //1MB

		/// <summary>
		/// Stays false until an IConfigurationService resolves, so each call retries the lookup
		/// until then and never does it again afterwards.
		/// </summary>
		private bool _didConfigureEnabledLogTags = false;
		private IList<string> _enabledLogTags;
		private nlogLogger _logger;

		public LoggingService()
		{
			InitializeLogger();
		}

		private void InitializeLogger()
		{
			var config = new LoggingConfiguration();

			// logger.log is rolled into a numbered archive once it passes 1 MB, at most 4 archives
			// are kept, and any existing file is archived at startup, so each process begins with
			// a fresh log.
			var fileTarget = new FileTarget(LoggerFileTarget)
			{
				FileName = LoggerFilePath,
				EnableFileDelete = true,
				CreateDirs = true,
				EnableArchiveFileCompression = true,
				MaxArchiveFiles = LoggerMaxArchiveFiles,
				ArchiveAboveSize = LoggerArchiveAboveSize,
				ArchiveNumbering = ArchiveNumberingMode.Sequence,
				ArchiveFileName = LoggerArchivePath,
				ArchiveOldFileOnStartup = true
			};

			// Trace through Fatal covers every NLog level.
			config.AddRule(LogLevel.Trace, LogLevel.Fatal, fileTarget);

			// Apply config           
			LogManager.Configuration = config;
			// Loggers created before this configuration was assigned only pick up the new target
			// after this call.
			LogManager.ReconfigExistingLoggers();

			_logger = LogManager.GetCurrentClassLogger();
		}

		public string LoggerFileFolder
		{
			get
			{
				// Plain concatenation is used because LoggerFolderName starts with '/', and
				// Path.Combine would treat it as rooted and return just "/logger".
				return Environment.GetFolderPath(Environment.SpecialFolder.Personal) + LoggerFolderName;
			}
		}

		public string LoggerFilePath
		{
			get
			{
				return Path.Combine(LoggerFileFolder, LoggerFileName);
			}
		}

		public string LoggerArchivePath
		{
			get
			{
				return Path.Combine(LoggerFileFolder, LoggerArchiveFileName);
			}
		}

		public IList<string> LogFiles
		{
			get
			{
				// Returns the full path of each *.log file in the folder, which covers the current
				// log and any archives with that extension; GetFiles throws if the folder does not
				// exist yet.
				var logFiles = new DirectoryInfo(this.LoggerFileFolder).GetFiles("*.log");
				var result = new List<string>();

				foreach (var logFile in logFiles)
				{
					result.Add(logFile.FullName);
				}

				return result;
			}
		}


        public IMvxTrace ConsoleTrace { get; set; }

        private IList<string> EnabledLogTags
		{
			get
			{
				// A null result here means no tag filter is configured, and ShouldLogToConsole
				// then lets every tag through.
				if (!_didConfigureEnabledLogTags && Mvx.TryResolve(out IConfigurationService configurationService))
				{
					_didConfigureEnabledLogTags = true;
					_enabledLogTags = configurationService.EnabledLogTags;
				}

				return _enabledLogTags;
			}
		}

		public void Trace(MvxTraceLevel level, string tag, string message)
		{
			if (Mvx.TryResolve(out IConfigurationService configurationService) && configurationService.EnableDebugLogging)
			{
				try
				{
					var logMessage = $"[{tag}]: {message}";
					UpdateLogText(logMessage);

					if (ShouldLogToConsole(tag))
					{
						// ConsoleTrace has to be assigned before tracing; if it is null, the call
						// throws inside the try and the exception is sent to exception reporting.
						ConsoleTrace.Trace(level, tag, message);
					}
				}
				catch (Exception exception)
				{
					Mvx.Resolve<IExceptionReportingService>().ReportException(exception);
				}
			}
        }

		public void Trace(MvxTraceLevel level, string tag, Func<string> message)
		{
			if (Mvx.TryResolve(out IConfigurationService configurationService) && configurationService.EnableDebugLogging)
			{
				try
				{
					// The message delegate is only evaluated when debug logging is enabled.
					var logMessage = $"[{tag}]: {message()}";
					UpdateLogText(logMessage);

					if (ShouldLogToConsole(tag))
					{
						// The delegate itself is passed on, not the text already built for the
						// file.
						ConsoleTrace.Trace(level, tag, message);
					}
				}
				catch (Exception exception)
				{
					Mvx.Resolve<IExceptionReportingService>().ReportException(exception);
				}
			}
		}

		public void Trace(MvxTraceLevel level, string tag, string message, params object[] args)
		{
			if (Mvx.TryResolve(out IConfigurationService configurationService) && configurationService.EnableDebugLogging)
			{
				try
				{
					// A format string that does not match args throws FormatException here, so
					// neither the file nor the console receives that entry and the exception is
					// reported.
					var formattedMessage = string.Format(message, args);
					var logMessage = $"[{tag}]: {formattedMessage}";
					UpdateLogText(logMessage);

					if (ShouldLogToConsole(tag))
					{
						ConsoleTrace.Trace(level, tag, message, args);
					}
				}
				catch (Exception exception)
				{
					Mvx.Resolve<IExceptionReportingService>().ReportException(exception);
				}
			}
		}

		private bool ShouldLogToConsole(string tag)
		{
			var enabledLogTags = EnabledLogTags;
			// The tag match uses the list's default string equality, which is exact and
			// case-sensitive.
			return enabledLogTags == null || enabledLogTags.Contains(tag);
		}

		private void UpdateLogText(string msg)
		{
			// Every entry is written at NLog Trace level whatever its MvxTraceLevel; the level is
			// only passed on to the console trace.
			_logger.Trace(msg);
		}
	}
}
