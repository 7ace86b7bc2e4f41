/*
 * Caches profile bitmaps by username and downloads missing ones one at a time on a single
 * BackgroundWorker. GetProfileImage returns a cached bitmap if there is one; otherwise it returns
 * null and either starts the worker or queues the name. The completed handler stores a successful
 * result, raises ProfileImageLoaded and then starts the next queued name, so the queue drains one
 * load after another. RunWorkerCompleted is raised through the synchronization context captured by
 * RunWorkerAsync, so when loads start on the WPF UI thread, the dictionary and queue are touched
 * only on that thread.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Media.Imaging;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using PelneRex.Resonance.ClientFramework.Services;
using PelneRex.Resonance.ClientFramework.Helpers;
using PelneRex.Client.Exceptions;
using PelneRex.Shared;

namespace PelneRex.Resonance.ClientFramework
{
    public class ProfileImages
    {
        public delegate void ProfileImageLoadedEventHandler(object sender, ProfileEventArgs e);
        public event ProfileImageLoadedEventHandler ProfileImageLoaded;

        /// <summary>
        /// Because one worker serves every request, at most one profile image downloads at a time,
        /// and further names wait in LoadProfileQueue.
        /// </summary>
        private readonly BackgroundWorker _imageLoaderWorker;

        private ClientSession CurrentSession { get; }

        private Queue<string> LoadProfileQueue { get; }

        /// <summary>
        /// An entry exists only after a successful load, and RefreshProfileImage removes it.
        /// </summary>
        private Dictionary<string, ProfileImage> LoadedImages { get; }

        public ProfileImages(ClientSession currentSession)
        {
            try
            {
                CurrentSession = currentSession;
                _imageLoaderWorker = new BackgroundWorker();
                _imageLoaderWorker.DoWork += imageLoaderWorker_DoWork;
                _imageLoaderWorker.RunWorkerCompleted += imageLoaderWorker_RunWorkerCompleted;
                LoadProfileQueue = new Queue<string>();
                LoadedImages = new Dictionary<string, ProfileImage>();
            }
            catch (Exception ex)
            {
                throw ClientPelneRexException.FailedToInitializeProfileimagesClass(ex);
            }
        }

        /// <summary>
        /// Each read builds a new BitmapImage from a pack URI into the PelneRex.Client assembly's
        /// resources.
        /// </summary>
        public static BitmapSource DefaultProfileImage => new BitmapImage(new Uri("/PelneRex.Client;component/images/anonymous_64.png", UriKind.Relative));

        public BitmapSource GetProfileImage(string username)
        {
            try
            {
                if (string.IsNullOrEmpty(username))
                {
                    return null;
                }

                if (LoadedImages.ContainsKey(username))
                {
                    return LoadedImages[username].Source;
                }

                // A name already in the queue is not added twice. A name the worker is loading
                // right now is neither cached nor queued, so a repeat call while the worker is
                // busy queues it and loads it a second time.
                if (!LoadProfileQueue.Contains(username))
                {
                    if (_imageLoaderWorker.IsBusy)
                    {
                        LoadProfileQueue.Enqueue(username);
                    }
                    else
                    {
                        _imageLoaderWorker.RunWorkerAsync(username);
                    }
                }

                // Null means not loaded yet. ProfileImageLoaded fires with this name once the load
                // succeeds, and after that this call returns the cached source.
                return null;
            }
            catch (Exception ex)
            {
                throw ClientPelneRexException.FailedToReturnProfileImageForGivenUsername(ex);
            }
        }

        public void RefreshProfileImage(string username)
        {
            try
            {
                // A null username makes ContainsKey throw, and that error surfaces wrapped as a
                // refresh failure.
                if (LoadedImages.ContainsKey(username))
                {
                    LoadedImages.Remove(username);
                }

                // Until the new download finishes, GetProfileImage for this user returns null
                // rather than the old bitmap.
                GetProfileImage(username);
            }
            catch (Exception ex)
            {
                throw ClientPelneRexException.FailedToRefreshProfileImageForUser(ex, username);
            }
        }

        private void imageLoaderWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // A failed load caches nothing and raises no event, so the next GetProfileImage
                // call requests the image again. This covers an exception in DoWork and a null
                // stream that leaves Result unset.
                if ((e.Error == null) && (e.Result is ProfileImageLoaderResult result))
                {
                    var loadedImage = new ProfileImage(result.Username, result.ProfileImageSource) { IsDownloading = false };
                    LoadedImages[result.Username] = loadedImage;
                    ProfileImageLoaded?.Invoke(this, new ProfileEventArgs(result.Username));
                }

                // IsBusy is checked again because a ProfileImageLoaded subscriber may already have
                // started the worker through GetProfileImage, and starting a busy BackgroundWorker
                // would throw.
                if (LoadProfileQueue.Any() && (!_imageLoaderWorker.IsBusy))
                {
                    var userToLoad = LoadProfileQueue.Dequeue();
                    _imageLoaderWorker.RunWorkerAsync(userToLoad);
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Runs on a worker thread, so an exception thrown here becomes e.Error in the completed
        /// handler instead of reaching the caller.
        /// </summary>
        private void imageLoaderWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                if (e.Argument is string username && !string.IsNullOrEmpty(username))
                {
                    var resultStream = FileStreamAPIService.LoadUserProfileImage(username);
                    if (resultStream != null)
                    {
                        e.Result = new ProfileImageLoaderResult
                        {
                            Username = username,
                            ProfileImageSource = ImageHelper.GetImageFromMemoryStream(resultStream)
                        };
                    }
                }
            }
            catch (Exception ex)
            {
                throw ClientPelneRexException.FailedToLoadProfileImage(ex);
            }
        }
    }

    public class ProfileImageLoaderResult
    {
        public BitmapSource ProfileImageSource { get; set; }
        public string Username { get; set; }
    }
}
