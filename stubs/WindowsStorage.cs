// Stand-in for Windows app storage (Windows.Storage), which only Windows has. It keeps the app's
// local and temporary folders as plain folders of this machine and does the file work on them;
// the file query's change event is raised by a file watcher on its folder.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Windows.Storage.FileProperties;
using Windows.Storage.Search;

namespace Windows.Storage
{
    /// <summary>
    /// Only two of the Windows options are here, and their numbers differ from those in Windows.
    /// </summary>
    public enum CreationCollisionOption
    {
        ReplaceExisting,
        OpenIfExists,
    }

    public class ApplicationData
    {
        public static ApplicationData Current { get; } = new ApplicationData();
        public StorageFolder LocalFolder { get; }
        public StorageFolder TemporaryFolder { get; }
        private ApplicationData()
        {
            var root = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), "Packages", AppDomain.CurrentDomain.FriendlyName);
            LocalFolder = new StorageFolder(Path.Combine(root, "LocalState"));
            TemporaryFolder = new StorageFolder(Path.Combine(root, "TempState"));
            Directory.CreateDirectory(LocalFolder.Path);
            Directory.CreateDirectory(TemporaryFolder.Path);
        }
    }

    public class StorageFolder
    {
        public string Path { get; }
        public StorageFolder(string path)
        {
            Path = path;
        }
        /// <summary>
        /// options is ignored: an existing folder is kept with its contents even under
        /// ReplaceExisting, unlike Windows, which replaces it.
        /// </summary>
        public Task<StorageFolder> CreateFolderAsync(string desiredName, CreationCollisionOption options)
        {
            var path = System.IO.Path.Combine(Path, desiredName);
            Directory.CreateDirectory(path);
            return Task.FromResult(new StorageFolder(path));
        }
        public Task<StorageFile> CreateFileAsync(string desiredName, CreationCollisionOption options)
        {
            var path = System.IO.Path.Combine(Path, desiredName);
            if (!File.Exists(path) || options == CreationCollisionOption.ReplaceExisting)
                File.Create(path).Dispose();
            return Task.FromResult(new StorageFile(path));
        }
        public Task<StorageFile> GetFileAsync(string name)
        {
            var path = System.IO.Path.Combine(Path, name);
            // A missing file throws at the call, before any task is returned, unlike Windows,
            // whose operation fails only when awaited.
            if (!File.Exists(path))
                throw new FileNotFoundException("The system cannot find the file specified.", path);
            return Task.FromResult(new StorageFile(path));
        }
        public async Task<Stream> OpenStreamForReadAsync(string relativePath)
        {
            return await (await GetFileAsync(relativePath)).OpenStreamForReadAsync();
        }
        public StorageFileQueryResult CreateFileQuery()
        {
            return new StorageFileQueryResult(this);
        }
    }

    public class StorageFile
    {
        public string Path { get; }
        public string Name => System.IO.Path.GetFileName(Path);
        public StorageFile(string path)
        {
            Path = path;
        }
        public Task<Stream> OpenStreamForReadAsync()
        {
            return Task.FromResult<Stream>(new FileStream(Path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite));
        }
        public Task<Stream> OpenStreamForWriteAsync()
        {
            return Task.FromResult<Stream>(new FileStream(Path, FileMode.OpenOrCreate, FileAccess.Write, FileShare.Read));
        }
        public Task<BasicProperties> GetBasicPropertiesAsync()
        {
            return Task.FromResult(new BasicProperties(new DateTimeOffset(File.GetLastWriteTime(Path))));
        }
    }

    /// <summary>
    /// Windows hands back its own asynchronous operations; here they are tasks already.
    /// </summary>
    public static class AsyncOperationExtensions
    {
        public static Task<T> AsTask<T>(this Task<T> operation) => operation;
    }
}

namespace Windows.Storage.FileProperties
{
    public class BasicProperties
    {
        public DateTimeOffset DateModified { get; }
        public BasicProperties(DateTimeOffset dateModified)
        {
            DateModified = dateModified;
        }
    }
}

namespace Windows.Storage.Search
{
    /// <summary>
    /// The files of one folder; ContentsChanged is raised when any of them is created, changed,
    /// renamed or deleted. A query that nothing holds may be collected, and then stops watching.
    /// </summary>
    public class StorageFileQueryResult
    {
        private readonly StorageFolder _folder;
        private readonly FileSystemWatcher _watcher;
        public event EventHandler<object> ContentsChanged;
        public StorageFileQueryResult(StorageFolder folder)
        {
            _folder = folder;
            _watcher = new FileSystemWatcher(folder.Path);
            _watcher.Created += (s, e) => ContentsChanged?.Invoke(this, null);
            _watcher.Changed += (s, e) => ContentsChanged?.Invoke(this, null);
            _watcher.Renamed += (s, e) => ContentsChanged?.Invoke(this, null);
            _watcher.Deleted += (s, e) => ContentsChanged?.Invoke(this, null);
            _watcher.EnableRaisingEvents = true;
        }
        public Task<IReadOnlyList<StorageFile>> GetFilesAsync()
        {
            IReadOnlyList<StorageFile> files = Directory.GetFiles(_folder.Path).Select(x => new StorageFile(x)).ToList();
            return Task.FromResult(files);
        }
    }
}
