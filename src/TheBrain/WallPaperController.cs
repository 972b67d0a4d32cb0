/*
 * Rotates background images on a Windows Forms control. InvokeLoadFilenames scans a WallPapers
 * folder on a background task, stores a shuffled list of the files under SyncRoot, and its
 * continuation shows the first image. After that, CheckLoadImage (to be called repeatedly by the
 * host) calls LoadNextImage once enough time has passed. LoadNextImage takes the next filename,
 * gamma-adjusts the picture into a new bitmap and hands it to ShowImage, which disposes the
 * control's previous background. Nothing rotates until InvokeLoadFilenames has recorded a load
 * time and filled the list.
 */
namespace TheBrain 
{
    using System;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.IO;
    using System.Threading;
    using System.Threading.Tasks;
    using System.Windows.Forms;
    using System.IO.IsolatedStorage;
    using KS.Common;

    public class WallPaperController : DisposableObject
    {
        /// <summary>
        /// Guards m_Filenames and m_CurrentIndex, which the scan task writes and GetNextImageFile
        /// reads and advances.
        /// </summary>
        public readonly object SyncRoot = new object();

        /// <summary>
        /// Set while a rescan is pending so CheckLoadImage skips rotation; the scan continuation
        /// clears it.
        /// </summary>
        private bool m_IsLoadingFlag = false;

        /// <summary>
        /// Replaced on every rescan after the old one is cancelled, so a superseded scan's
        /// continuation, which shares its token, does not run.
        /// </summary>
        private CancellationTokenSource m_TokenSource;

        private Control m_Canvas { get; set; }

        private System.Collections.Generic.List<string> m_Filenames { get; set; }

        /// <summary>
        /// Starts at 0 and is incremented before use, so the first pick from a fresh list is index
        /// 1, or index 0 after a reshuffle when the list holds one file.
        /// </summary>
        private int m_CurrentIndex { get; set; }

        private DateTime m_LastImageLoadDate { get; set; }

        public WallPaperController(Control canvas)
        {
            this.m_Canvas = canvas;
        }

        public void CheckLoadImage()
        {
            if (this.m_IsLoadingFlag || this.m_Filenames.IsNullOrEmpty() || !this.m_LastImageLoadDate.IsDefined()) { return; }

            // Rotates only when more than 3.437 minutes have passed since the last load attempt.
            if ((DateTime.Now - this.m_LastImageLoadDate).TotalMinutes > 3.437)
            { this.LoadNextImage(); }
        }
        public void InvokeLoadFilenames()
        {
            lock (this.SyncRoot)
            {
                this.m_IsLoadingFlag = true;
                try
                {
                    // Exceptions from cancelling the previous source are ignored so a new scan
                    // always starts.
                    if (this.m_TokenSource != null) { this.m_TokenSource.Cancel(); }
                } catch { }
                this.m_TokenSource = new CancellationTokenSource();

                try
                {
                   // The continuation runs only if the scan ran to completion and the token was
                   // not cancelled, and ends the loading. A missing or empty folder still
                   // completes, and then LoadNextImage returns early because there are no filenames.
                   Task
                        .Factory
                        .StartNew(() =>
                        {
                            var basePath = Strings.ApplicationPath(true) + "WallPapers";
                            if (Directory.Exists(basePath) == false) { return; }

                            var fe = new clsFileEnumerator();
                            fe.DrivePath = basePath;
                            fe.FileMask = "*.jpg;*.png;*.gif";
                            try
                            {
                                fe.Scan();
                                if (fe.FileList.IsNullOrEmpty()) { return; }
                                lock (this.SyncRoot)
                                {
                                    // The list is replaced whole inside the lock, so
                                    // GetNextImageFile never reads a partly filled list.
                                    this.m_Filenames = new System.Collections.Generic.List<string>(fe.FileList);
                                    this.m_Filenames.Shuffle();
                                }
                            }
                            catch (Exception)
                            { throw; }
                        }, this.m_TokenSource.Token)
                        .ContinueWith(t => { this.m_IsLoadingFlag = false; this.LoadNextImage(); }, this.m_TokenSource.Token, TaskContinuationOptions.OnlyOnRanToCompletion, TaskScheduler.Current);
                }
                catch (AggregateException) { /* a task was cancelled */ }
                catch { }
                finally
                {
                    // Recorded even if starting the task failed, which restarts CheckLoadImage's
                    // interval from this request.
                    this.m_LastImageLoadDate = DateTime.Now;
                }
            }
        }

        /// <summary>
        /// Draws the image into a 32bpp ARGB bitmap of the same size through gamma-setting
        /// attributes. The three points map the upper-left, upper-right and lower-left corners, so
        /// nothing is scaled. Returns null if drawing throws, and the attributes are disposed in
        /// every case.
        /// </summary>
        private Bitmap AdjustGamma(Image image, float gamma)
        {
            ImageAttributes imageAttributes = new ImageAttributes();
            imageAttributes.SetGamma(gamma);

            Point[] destinationPoints = new Point[] {
				new Point(0, 0),
				new Point(image.Width, 0),
				new Point(0,image.Height),
 			};
            Rectangle srcRect = new Rectangle(0, 0, image.Width, image.Height);

            try
            {
                Bitmap result = new Bitmap(image.Width, image.Height, PixelFormat.Format32bppArgb);
                using (Graphics g = Graphics.FromImage(result))
                {
                    g.DrawImage(image, destinationPoints, srcRect, GraphicsUnit.Pixel, imageAttributes);
                }
                return result;
            }
            catch (Exception) { return null; }
            finally { imageAttributes.Dispose(); }
        }
        
        public void LoadNextImage()
        {
            if (m_Canvas == null) { return; }

            string fn = this.GetNextImageFile();
            if (fn.IsNullOrEmpty()) { return; }

            try
            {
                // Default gamma is 1.2; a file whose name starts with '_' gets 4.9 instead.
                float g = 1.2f;

                // The source image is disposed once the copy exists; the adjusted bitmap outlives
                // it and passes to the canvas.
                using (Image image = Image.FromFile(fn))
                {
                    if (Strings.GetFilename(fn)[0] == '_')
                    {
                        g = 4.9f;
                    }
                    Bitmap bmp = this.AdjustGamma(image, g);

                    this.m_Canvas.SafeInvoke(cv => { TheBrain.WallPaperController.ShowImage(cv, bmp);  });
                }
            }
            catch { }
            finally { m_LastImageLoadDate = DateTime.Now; }
        }
        
        /// <summary>
        /// Example with 3 files: index 2 becomes 3, which is past the end, so the list is
        /// reshuffled and its element 0 is returned.
        /// </summary>
        public string GetNextImageFile()
        {
            lock (this.SyncRoot)
            {
                if (this.m_Filenames.IsNullOrEmpty()) { return null; }

                this.m_CurrentIndex += 1;
                if (this.m_CurrentIndex >= this.m_Filenames.Count) { this.m_Filenames.Shuffle(); this.m_CurrentIndex = 0; }
                return this.m_Filenames[this.m_CurrentIndex];
            }
        }

        public static void ShowImage(Control canvas, Image image)
        {
            if (canvas == null || canvas.IsDisposed) { return; }

            Image oldImage = canvas.BackgroundImage;
            canvas.BackgroundImage = image;
            // The old image is disposed only after the new one is assigned, so the control never
            // holds a disposed background.
            if (oldImage != null) { oldImage.Dispose(); }
        }

        public void Cancel() 
        {
            try
            {
                if (this.m_TokenSource != null && !this.m_TokenSource.IsCancellationRequested) { this.m_TokenSource.Cancel(); }
            }
            catch (Exception) { }
        }

        protected override void CleanupManagedResources()
        {
            try
            {
                // Cancelling stops a pending continuation, and the null canvas makes later
                // LoadNextImage calls return at once.
                if (this.m_TokenSource != null) { this.m_TokenSource.Cancel(); }
            }
            catch (Exception) { }

            this.m_Canvas = null;

            base.CleanupManagedResources();
        }
    }
}
