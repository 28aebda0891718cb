using System.Collections.Generic;
using System.Threading;
using Bradetec.Libraries.Common.Models;
using Bradetec.Libraries.Common.Models.Extensions;

namespace Mobile.WorkerThreads
{
    /// <summary>
    /// Loads thumbnail bytes in the background. Photos shown on screen (the priority queue) go
    /// before the album being browsed (the main queue); a photo that already has bytes is skipped.
    /// </summary>
    public class ThumbnailRenderThread
    {
        private readonly object _lock = new object();
        private readonly List<Photo> _priorityQueue = new List<Photo>();
        private readonly Queue<Photo> _mainQueue = new Queue<Photo>();
        private readonly AutoResetEvent _workAvailable = new AutoResetEvent(false);

        public void AddToPriorityQueue(Photo photo)
        {
            if (photo == null) return;
            lock (_lock)
            {
                _priorityQueue.Remove(photo);
                _priorityQueue.Add(photo);
            }
            _workAvailable.Set();
        }

        public void RemoveFromPriorityQueue(Photo photo)
        {
            lock (_lock)
            {
                _priorityQueue.Remove(photo);
            }
        }

        /// <summary>
        /// Replaces the photos waiting in the main queue.
        /// </summary>
        public void SetMainQueue(IEnumerable<Photo> photos)
        {
            lock (_lock)
            {
                _mainQueue.Clear();
                foreach (var photo in photos) _mainQueue.Enqueue(photo);
            }
            _workAvailable.Set();
        }

        public void AbortAllRenders()
        {
            lock (_lock)
            {
                _priorityQueue.Clear();
                _mainQueue.Clear();
            }
        }

        /// <summary>
        /// The thread body: renders until the app ends; as a background thread it does not keep
        /// the app alive.
        /// </summary>
        public void InstanceMethod()
        {
            Thread.CurrentThread.IsBackground = true;
            while (true)
            {
                var photo = Next();
                if (photo == null)
                {
                    _workAvailable.WaitOne(1000);
                    continue;
                }
                Render(photo);
            }
        }

        /// <summary>
        /// Takes the newest photo of the priority queue, otherwise the head of the main queue.
        /// </summary>
        public Photo Next()
        {
            lock (_lock)
            {
                if (_priorityQueue.Count > 0)
                {
                    var photo = _priorityQueue[_priorityQueue.Count - 1];
                    _priorityQueue.RemoveAt(_priorityQueue.Count - 1);
                    return photo;
                }
                return _mainQueue.Count > 0 ? _mainQueue.Dequeue() : null;
            }
        }

        private static void Render(Photo photo)
        {
            if (photo.ThumbnailBytes != null) return;
            try
            {
                photo.ThumbnailBytes = photo.GetBytesAsync(MediaSize.Thumb).Result;
            }
            catch
            {
                // A photo that cannot be read keeps no thumbnail; the image shows its path instead.
            }
        }
    }
}
