using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Windows.Storage;
using Windows.Storage.Search;

namespace IppLib
{
    /// <summary>
    /// The printer config lives in local storage, while the job monitor file lives in a "Job"
    /// subfolder of temporary storage.
    /// </summary>
    public static class SharedFiles
    {
        /// <summary>
        /// Json file containing our configured printers
        /// </summary>
        const string _printerConfigFile = "Printers.json";
        /// <summary>
        /// File name for the IPP job monitor file.
        /// </summary>
        const string _monitorFile = "Monitor.json";
        /// <summary>
        /// Temp directory for the job monitor file.
        /// </summary>
        const string _jobDirectory = "Job";
        /// <summary>
        /// The watched queries, held so that none is collected and stops calling its handler.
        /// </summary>
        static readonly List<StorageFileQueryResult> _queryResults = new List<StorageFileQueryResult>();

        /// <summary>
        /// Read and return the printer config file.
        /// </summary>
        /// <returns>The printer config as a JSON string, or null if the file does not exist.</returns>
        public static string LoadConfig()
        {
            // Any failure, including a missing file, is swallowed and reported as null, so callers
            // cannot tell a missing file from a read error.
            try
            {
                // Blocking on .Result makes this a synchronous call, so it can deadlock if called
                // from a context that the async operation needs in order to complete.
                using (var stream = ApplicationData.Current.LocalFolder.OpenStreamForReadAsync(_printerConfigFile).Result)
                using (var sr = new StreamReader(stream))
                {
                    return sr.ReadToEnd();
                }
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Save the specified Json to the printer config file.
        /// </summary>
        /// <param name="json">Json string to save</param>
        public static void SaveConfig(string json)
        {
            // ReplaceExisting truncates the old config before the new text is written, so a
            // failure partway through leaves a partial or empty file.
            using (var stream = ApplicationData.Current.LocalFolder.CreateFileAsync(_printerConfigFile, CreationCollisionOption.ReplaceExisting).AsTask().Result.OpenStreamForWriteAsync().Result)
            using (TextWriter tw = new StreamWriter(stream))
            {
                tw.Write(json);
            }
        }

        /// <summary>
        /// Read and return the contents of the job monitor file.
        /// </summary>
        /// <returns>The JSon attributes, or null of the file does not exist.</returns>
        public static async Task<string> LoadMonitorAsync()
        {
            // A missing "Job" folder is created here, but a missing monitor file makes
            // GetFileAsync throw, and that is returned as null.
            try
            {
                using (var stream = await (await GetMonitorFileAsync()).OpenStreamForReadAsync())
                using (var sr = new StreamReader(stream))
                {
                    return await sr.ReadToEndAsync();
                }
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Save the specified Json to the job monitor file.
        /// </summary>
        /// <param name="json">Json string to save</param>
        public static void SaveMonitor(string json)
        {
            // The folder is opened or created first, and the file is then replaced. Either step
            // blocks on .Result.
            using (var stream = ApplicationData.Current.TemporaryFolder.CreateFolderAsync(_jobDirectory, CreationCollisionOption.OpenIfExists).AsTask().Result.CreateFileAsync(_monitorFile, CreationCollisionOption.ReplaceExisting).AsTask().Result.OpenStreamForWriteAsync().Result)
            using (TextWriter tw = new StreamWriter(stream))
            {
                tw.Write(json);
            }
        }

        /// <summary>
        /// Set up a handler for job monitor file modifications.
        /// </summary>
        /// <param name="handler">Action to call when the monitor file is modified.</param>
        public static async Task WatchForJobsAsync(Action<DateTimeOffset> handler)
        {
            // The folder is created if needed so that the query has something to watch before any
            // job has written the monitor file.
            var queryResult = (await ApplicationData.Current.TemporaryFolder.CreateFolderAsync(_jobDirectory, CreationCollisionOption.OpenIfExists)).CreateFileQuery();
            lock (_queryResults)
                _queryResults.Add(queryResult);
            // ContentsChanged fires for any change in the folder. The handler filters for the
            // monitor file, and an exception thrown inside this async lambda is not observed by
            // the caller.
            queryResult.ContentsChanged += async (sender, args) => await QueryHandlerAsync(sender as StorageFileQueryResult, handler);
            // The handler is run once right away, so the caller gets the current timestamp without
            // waiting for a change.
            await QueryHandlerAsync(queryResult, handler);
        }

        private static async Task QueryHandlerAsync(StorageFileQueryResult queryResult, Action<DateTimeOffset> handler)
        {
            // If other files share the folder, they are ignored. If the monitor file is absent, no
            // callback is made.
            var file = (await queryResult.GetFilesAsync()).FirstOrDefault(x => x.Name == _monitorFile);
            if (file != null)
            {
                var lastModified = (await file.GetBasicPropertiesAsync()).DateModified;
                handler(lastModified);
            }
        }

        /// <summary>
        /// Gets the date and time the job monitor file was last modifed.
        /// </summary>
        /// <returns>The date modified.</returns>
        public static async Task<DateTimeOffset> GetJobTimeAsync()
        {
            // This throws if the monitor file does not exist; unlike LoadMonitorAsync, it does not
            // return a fallback.
            StorageFile monitorFile = await GetMonitorFileAsync();
            var properties = await monitorFile.GetBasicPropertiesAsync();
            return properties.DateModified;
        }

        private static async Task<StorageFile> GetMonitorFileAsync()
        {
            var folder = await ApplicationData.Current.TemporaryFolder.CreateFolderAsync(_jobDirectory, CreationCollisionOption.OpenIfExists);
            return await folder.GetFileAsync(_monitorFile);
        }
    }
}
