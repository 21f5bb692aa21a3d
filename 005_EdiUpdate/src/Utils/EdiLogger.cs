/*
 * Static file logger used by every step of the update. Info, Warn and Error append a timestamped
 * line to events.log, and Debug appends to debug.log while IsDebug is true. Both files live in
 * LogPath, which defaults to "../logs" relative to the current directory and is created on demand.
 * After each write, if MaxSize is above zero, any log that has reached MaxSize kilobytes is moved
 * into a "logs" subfolder of BackupPath with a time-stamp prefix, and the next write starts a
 * fresh file.
 */
using System;
using System.IO;

namespace EdiUpdate.Utils
{
	public class EdiLogger
	{
		private static string _debug = "debug.log";
		private static string _event = "events.log";
		private static string _path = "";
		private static string _backupPath = "";
		private static string _timeStamp = "yyyy-MM-dd HH:mm:ss";
		private static string _fileTimeStampFormat = "yyyyMMddHHmmssfff";

		private static bool _isDebug = true;
		public static bool IsDebug
		{
			get { return _isDebug; }
			set { _isDebug = value; }
		}

		/// <summary>
		/// Size limit in kilobytes; zero or less turns rotation off.
		/// </summary>
		private static int _maxSize = 0;
		public static int MaxSize
		{
			get { return _maxSize; }
			set { _maxSize = value; }
		}

		public static string LogPath
		{
			get { return _path; }
			set { _path = value; }
		}

		public static string BackupPath
		{
			get { return _backupPath; }
			set { _backupPath = value; }
		}

		private static string GenerateBackupPath()
		{
			if (String.IsNullOrEmpty(_backupPath))
				_backupPath = "../base/backup";              

			string bpath = Path.Combine(_backupPath, "logs");

			if (!Directory.Exists(bpath))
				Directory.CreateDirectory(bpath);

			return bpath;
		}

		private static string GeneratePath()
		{
			if (String.IsNullOrEmpty(_path))
				_path = "../logs";

			if (!Directory.Exists(_path))
				Directory.CreateDirectory(_path);

			return _path;
		}

		private static void CheckLogsSizes()
		{
			if (_maxSize > 0)
			{
				// For example, a MaxSize of 100 gives 102400 bytes, so an events.log of 102400
				// bytes or more is moved on this check.
				long maxLogSize = _maxSize * 1024;
				string evfile = Path.Combine(GeneratePath(), _event);
				string dfile = Path.Combine(GeneratePath(), _debug);

				if (File.Exists(evfile))
				{
					FileInfo ef = new FileInfo(evfile);
					if (ef.Length >= maxLogSize)
					{
						// The prefix includes milliseconds, so two rotations within the same
						// second still get different names.
						string tpath = Path.Combine(GenerateBackupPath(),
													String.Format("{0}_{1}",
																DateTime.Now.ToString(_fileTimeStampFormat),
																_event));
						File.Move(evfile, tpath);
					}
				}

				if (File.Exists(dfile))
				{
					FileInfo df = new FileInfo(dfile);
					if (df.Length >= maxLogSize)
					{
						string tpath = Path.Combine(GenerateBackupPath(),
													String.Format("{0}_{1}",
																DateTime.Now.ToString(_fileTimeStampFormat),
																_debug));
						File.Move(dfile, tpath);
					}
				}
			}
		}

		private static void WriteToFile(string filePath, string message)
		{
			if (String.IsNullOrEmpty(filePath))
				return;

			try
			{
				using (StreamWriter file = new StreamWriter(filePath, true))
				{
					file.WriteLine(String.Format("{0} {1}", DateTime.Now.ToString(_timeStamp), message));
				}
			}
			catch
			{
			}

			CheckLogsSizes();
		}

		public static void Info(string message)
		{
			string filePath = Path.Combine(GeneratePath(), _event);

			WriteToFile(filePath, String.Format("[INFO] {0}", message));
		}

		public static void Warn(string message)
		{
			string filePath = Path.Combine(GeneratePath(), _event);

			WriteToFile(filePath, String.Format("[WARN] {0}", message));
		}

		public static void Error(string message)
		{
			string filePath = Path.Combine(GeneratePath(), _event);

			WriteToFile(filePath, String.Format("[ERROR] {0}", message));
		}

		public static void Debug(string message)
		{
			if (_isDebug)
			{
				string filePath = Path.Combine(GeneratePath(), _debug);

				WriteToFile(filePath, message);
			}
		}
	}
}
