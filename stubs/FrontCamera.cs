// Stand-in for the device's front camera. These machines have no camera, so
// every picture it hands back is blank: one white pixel, as a PNG image.
using System;

namespace ObmeNia.Devices
{
    internal static class FrontCamera
    {
        private const string BlankPicture = "iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAIAAACQd1PeAAAADElEQVR4nGP4//8/AAX+Av4N70a4AAAAAElFTkSuQmCC";

        /// <summary>
        /// Takes a picture with the front camera, as PNG bytes
        /// </summary>
        internal static byte[] TakePicture()
        {
            return Convert.FromBase64String(BlankPicture);
        }
    }
}
