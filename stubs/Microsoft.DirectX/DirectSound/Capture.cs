// STAND-IN for Managed DirectX, assembly Microsoft.DirectX.DirectSound: the capture devices
// (Capture, CaptureDevicesCollection, DeviceInformation). A device library that no package serves
// and this machine can't run. It lists one device, which records silence (see CaptureBuffer.cs).
using System;
using System.Collections;
using System.Collections.Generic;

namespace Microsoft.DirectX.DirectSound
{
    public struct DeviceInformation
    {
        public string Description { get; internal set; }
        public Guid DriverGuid { get; internal set; }
    }

    public class CaptureDevicesCollection : IEnumerable
    {
        private List<DeviceInformation> mDevices = new List<DeviceInformation>();

        /// <summary>
        /// The one device has the empty Guid, which DirectSound takes as the default capture device.
        /// </summary>
        public CaptureDevicesCollection()
        { mDevices.Add(new DeviceInformation() { Description = "Silence (stand-in, no sound device)", DriverGuid = Guid.Empty }); }

        public int Count
        { get { return mDevices.Count; } }

        public DeviceInformation this[int index]
        { get { return mDevices[index]; } }

        public IEnumerator GetEnumerator()
        { return mDevices.GetEnumerator(); }
    }

    public class Capture
    {
        public Capture(Guid driverGuid)
        { }
    }
}
