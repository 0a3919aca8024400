// Stand-in for the Unity engine's WWW download: file:// reads the file, http:// and https:// fetch
// with HttpClient, on a worker thread; a coroutine that yields it waits until it is done. A
// "jar:file://...!/assets/path" url (the streaming assets inside the Android package) reads the
// streaming-assets folder.
using System;
using System.IO;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace UnityEngine
{
    public partial class WWW : YieldInstruction, IDisposable
    {
        private static readonly HttpClient mClient = new HttpClient();
        private readonly CancellationTokenSource mCancel = new CancellationTokenSource();
        private readonly Task mTask;
        private volatile float mProgress;
        private byte[] mBytes;
        private string mError;

        public WWW(string url)
        {
            this.url = url;
            mTask = Task.Run(() => load(url, mCancel.Token));
        }

        public string url { get; private set; }

        /// <summary>
        /// This stub only stores the value; every load runs on a pool thread whatever it is set to.
        /// </summary>
        public ThreadPriority threadPriority { get; set; }

        public bool isDone
        {
            get { return mTask.IsCompleted; }
        }

        public float progress
        {
            get { return isDone ? 1f : mProgress; }
        }

        /// <summary>An HTTP failure reads "status reason", as "404 Not Found".</summary>
        public string error
        {
            get { return isDone ? mError : null; }
        }

        public byte[] bytes
        {
            get { return isDone ? mBytes : null; }
        }

        /// <summary>A new texture decoded from the bytes at each call.</summary>
        public Texture2D texture
        {
            get
            {
                var ret = new Texture2D(2, 2);
                ret.LoadImage(bytes);
                return ret;
            }
        }

        internal override bool KeepWaiting
        {
            get { return !isDone; }
        }

        public void Dispose()
        {
            mCancel.Cancel();
        }

        private async Task load(string url, CancellationToken token)
        {
            try
            {
                if (!url.StartsWith("http://") && !url.StartsWith("https://"))
                {
                    var assets = url.IndexOf("!/assets/", StringComparison.Ordinal);
                    mBytes = File.ReadAllBytes(url.StartsWith("jar:") && assets >= 0
                        ? Path.Combine(Application.streamingAssetsPath, url.Substring(assets + "!/assets/".Length))
                        : new Uri(url).LocalPath);
                    return;
                }
                using (var response = await mClient.GetAsync(url, HttpCompletionOption.ResponseHeadersRead, token))
                {
                    if (!response.IsSuccessStatusCode)
                    {
                        mError = (int)response.StatusCode + " " + response.ReasonPhrase;
                        return;
                    }
                    var length = response.Content.Headers.ContentLength ?? 0;
                    var stream = await response.Content.ReadAsStreamAsync(token);
                    var data = new MemoryStream();
                    var chunk = new byte[16384];
                    int count;
                    while ((count = await stream.ReadAsync(chunk, 0, chunk.Length, token)) > 0)
                    {
                        data.Write(chunk, 0, count);
                        if (length > 0) mProgress = (float)data.Length / length;
                    }
                    mBytes = data.ToArray();
                }
            }
            catch (Exception e)
            {
                mError = e.Message;
            }
        }
    }
}
