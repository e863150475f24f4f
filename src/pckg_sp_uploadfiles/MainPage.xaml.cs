/*
 * Lets the user pick several files and uploads each with its own WebClient by POSTing to Uri plus
 * filename and length query parameters. The click handler starts one asynchronous write per file
 * and passes its FileInfo as user state. The completion handler copies that file into the request
 * stream in 4096-byte chunks, then reports the result. Uri must be set before a click.
 */
using System;
using System.IO;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Windows.Controls.Primitives;

namespace garderel
{
    public partial class MainPage : UserControl
    {
        OpenFileDialog opnf;
        public UriBuilder Uri { get; set; }

        public MainPage()
        {
            InitializeComponent();
        }
        private void btnupload_Click(object sender, RoutedEventArgs e)
        {
            opnf = new OpenFileDialog();
            opnf.Multiselect = true;

            if (opnf.ShowDialog() == true)
            {
                foreach (FileInfo f in opnf.Files)
                {
                    WebClient client = new WebClient();
                    client.OpenWriteCompleted += new OpenWriteCompletedEventHandler(client_OpenWriteCompleted);
                    client.UploadProgressChanged += new UploadProgressChangedEventHandler(client_UploadProgressChanged);
                    // The name is escaped so spaces or '&' stay inside the parameter, e.g. "a
                    // b.txt" of 1200 bytes gives "?filename=a%20b.txt&length=1200".
                    UriBuilder fileUri = new UriBuilder(Uri.ToString() + string.Format("?filename={0}&length={1}", System.Uri.EscapeDataString(f.Name), (int)f.Length));
                    // The FileInfo passed here is what the completion handler reads back from
                    // UserState.
                    client.OpenWriteAsync(fileUri.Uri, "POST", f);
                }

            }
        }

        private void client_UploadProgressChanged(object sender, UploadProgressChangedEventArgs e)
        {
            // Every client shares these controls, so with several files they show whichever upload
            // reported last.
            progressbar1.Value = e.ProgressPercentage;
            lblbytesuploaded.Content = e.ProgressPercentage;
            lblbytetosupload.Content = e.TotalBytesToSend;
        }

        private void client_OpenWriteCompleted(object sender, OpenWriteCompletedEventArgs e)
        {
            try
            {
                FileInfo f = (FileInfo)e.UserState;
                FileStream fstream = f.OpenRead();
                // Result throws if opening the request failed, which sends control to the catch.
                Stream stream = e.Result;
                int read;
                byte[] buffer = new byte[4096];
                int totaluploadtillnow = 0;
                int lengthtocopy = buffer.Length;
                int totalfilelength = (int)fstream.Length;
                do
                {
                    //last chunk less than 4096
                    if (totalfilelength - totaluploadtillnow < buffer.Length)
                        lengthtocopy = totalfilelength - totaluploadtillnow;

                    read = fstream.Read(buffer, 0, lengthtocopy);
                    stream.Write(buffer, 0, read);

                    totaluploadtillnow = totaluploadtillnow + read;
                } while (totaluploadtillnow < totalfilelength);
                fstream.Close();
                stream.Close();
            }
            catch (Exception ee)
            {
                // The request's own error, when present, is shown instead of the local exception.
                MessageBox.Show("upload fail:" + (e.Error != null ? e.Error.Message : ee.Message));
                return;
            }
            MessageBox.Show("upload complete!");
        }
    }
}
