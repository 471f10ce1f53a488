/*
 * Stores one settings object of type T as JSON in a single file, whose path the constructor
 * resolves once; LoadSettings and SaveSettings then read and overwrite that file.
 */
using System.IO;
using System.Reflection;
using System;
using Newtonsoft.Json;
using log4net;

namespace Velsavo.Applications.Configurator
{
	class PersistentSettingsManager<T> where T : class
	{
		private static readonly ILog Logger = LogManager.GetLogger(typeof(PersistentSettingsManager<T>));

		private string FilePath { get; set; }

		public PersistentSettingsManager(string filename)
		{
			FilePath = GetLocalFilePath(filename);
			Logger.Info($"Created PS manager for file: {filename} --> {FilePath}");
		}

		private string GetLocalFilePath(string filename)
		{
			// The folder is per user and named after the running program's entry assembly, so each
			// application keeps its own settings files.
			string folderPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), Assembly.GetEntryAssembly().GetName().Name);
			if (!Directory.Exists(folderPath))
			{
				Directory.CreateDirectory(folderPath);
			}
			return Path.Combine(folderPath, filename);
		}

		public T LoadSettings()
		{
			if (File.Exists(FilePath))
			{
				return JsonConvert.DeserializeObject<T>(File.ReadAllText(FilePath));
			}
			// With no file yet, this yields null because T is a reference type; callers must
			// handle that.
			return default(T);
		}

		public void SaveSettings(T settings)
		{
			string jsonString = JsonConvert.SerializeObject(settings);
			File.WriteAllText(FilePath, jsonString);
		}
	}
}
