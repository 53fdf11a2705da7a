/*
 * Browser download handler that reports each download to optional subscribers. Before a download
 * starts, it asks the user where to save it, offering the suggested file name. Subscribers to the
 * two events receive the download item on every before-download call and every progress update.
 */
using System;
using CefSharp;

namespace BootWhats.Classes
{
    ///<summary>
    ///Code based on the winforms Download Handler implementation
    ///https://github.com/cefsharp/CefSharp/blob/31239a7806e14b648d6b6c859b7b3dca52a71110/CefSharp.Example/DownloadHandler.cs
    ///</summary>
    public class DownloadHandler : IDownloadHandler
    {
        public event EventHandler<DownloadItem> OnBeforeDownloadFired;
        public event EventHandler<DownloadItem> OnDownloadUpdatedFired;

        public void OnBeforeDownload(IWebBrowser chromiumWebBrowser, IBrowser browser, DownloadItem downloadItem, IBeforeDownloadCallback callback)
        {
            OnBeforeDownloadFired?.Invoke(this, downloadItem);

            // The callback is continued only while it is not yet disposed, and the using block
            // disposes it right after.
            if (!callback.IsDisposed)
            {
                using (callback)
                {
                    // specify option to prompt user for download file path
                    callback.Continue(downloadItem.SuggestedFileName, true);
                }
            }
        }

        public void OnDownloadUpdated(IWebBrowser chromiumWebBrowser, IBrowser browser, DownloadItem downloadItem, IDownloadItemCallback callback)
        {
            // This only notifies subscribers; the item callback is not used here, so downloads are
            // neither paused nor cancelled.
            OnDownloadUpdatedFired?.Invoke(this, downloadItem);
        }
    }
}
