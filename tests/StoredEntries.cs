using System.Linq;

using Microsoft.WindowsAzure.Storage;
using Microsoft.WindowsAzure.Storage.Blob;
using Newtonsoft.Json.Linq;
using ObmeNia.NLog;

namespace ObmeNia.Tests
{
    /// <summary>
    /// Reads back the entries that ObmeNiaTarget stored in the local storage emulator
    /// </summary>
    internal static class StoredEntries
    {
        internal static JObject[] Find(string applicationKey, string text)
        {
            // This always reads the emulator, which the target uses only without an
            // "ObmeNia.Storage" connection string.
            CloudBlobContainer container = CloudStorageAccount.Parse("UseDevelopmentStorage=true").CreateCloudBlobClient().GetContainerReference(ObmeNiaTarget.ContainerName);

            if (!container.Exists())
                return new JObject[0];

            // The trailing slash keeps one key from matching longer keys that share its prefix. A
            // flat listing descends into device folders.
            return container.ListBlobs(applicationKey + "/", true)
                .Select(blob => JObject.Parse(((CloudBlockBlob)blob).DownloadText()))
                .Where(entry => ((string)entry["Message"]).Contains(text))
                .ToArray();
        }
    }
}
