using System;
using System.Configuration;

using ObmeNia.Devices;

using Microsoft.WindowsAzure.Storage;
using Microsoft.WindowsAzure.Storage.Blob;
using Newtonsoft.Json;
using NLog;
using NLog.Targets;

namespace ObmeNia.NLog
{
    /// <summary>
    /// NLog target that stores each log as a JSON entry in Azure Blob storage.
    /// The account comes from the "ObmeNia.Storage" connection string, else the local storage emulator.
    /// </summary>
    [Target("ObmeNia")]
    public sealed class ObmeNiaTarget : TargetWithLayout
    {
        public const string ConnectionStringName = "ObmeNia.Storage";
        public const string ContainerName = "obmenia-logs";

        private CloudBlobContainer _Container;

        public string ApplicationKey { get; set; }

        public string DeviceKey { get; set; }

        public string OwnerKey { get; set; }

        public bool IsTakingPictureEnabled { get; set; }

        protected override void InitializeTarget()
        {
            base.InitializeTarget();

            ConnectionStringSettings setting = ConfigurationManager.ConnectionStrings[ConnectionStringName];
            // Without the "ObmeNia.Storage" connection string the target writes to the local
            // storage emulator. Parse throws on a malformed string.
            CloudStorageAccount account = CloudStorageAccount.Parse(setting != null ? setting.ConnectionString : "UseDevelopmentStorage=true");

            _Container = account.CreateCloudBlobClient().GetContainerReference(ContainerName);
            // The container is created at initialization so that Write can assume it exists.
            _Container.CreateIfNotExists();
        }

        protected override void Write(LogEventInfo logEvent)
        {
            // Exception is null when the event has none. Picture stays null unless picture taking
            // is enabled; otherwise the camera is called on every write.
            var entry = new Entry
            {
                ApplicationKey = ApplicationKey,
                DeviceKey = DeviceKey,
                OwnerKey = OwnerKey,
                Level = logEvent.Level.Name,
                Time = logEvent.TimeStamp.ToUniversalTime(),
                LoggerName = logEvent.LoggerName,
                Message = RenderLogEvent(Layout, logEvent),
                Exception = logEvent.Exception == null ? null : logEvent.Exception.ToString(),
                Picture = IsTakingPictureEnabled ? FrontCamera.TakePicture() : null,
            };

            // The blob name is ApplicationKey/DeviceKey/, then 21 digits of UTC time down to 100
            // ns, a dash and 32 hex GUID digits. The GUID keeps entries with equal times apart,
            // and the prefix lets readers list one application.
            CloudBlockBlob blob = _Container.GetBlockBlobReference(string.Format("{0}/{1}/{2:yyyyMMddHHmmssfffffff}-{3:N}.json", ApplicationKey, DeviceKey, entry.Time, Guid.NewGuid()));
            blob.Properties.ContentType = "application/json";
            // Each log entry is one blob. The upload is synchronous, so every log call waits for
            // storage.
            blob.UploadText(JsonConvert.SerializeObject(entry));
        }

        /// <summary>
        /// One stored log entry
        /// </summary>
        private sealed class Entry
        {
            public string ApplicationKey { get; set; }
            public string DeviceKey { get; set; }
            public string OwnerKey { get; set; }
            public string Level { get; set; }
            public DateTime Time { get; set; }
            public string LoggerName { get; set; }
            public string Message { get; set; }
            public string Exception { get; set; }
            public byte[] Picture { get; set; }
        }
    }
}
