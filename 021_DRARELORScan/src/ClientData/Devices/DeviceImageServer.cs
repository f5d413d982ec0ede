/*
 * Listens on UDP port 10401 for camera images and passes each decoded picture to the DeviceHandler
 * of Manager, which must be set before packets arrive. Byte 0 of a packet is the camera total,
 * byte 1 the camera index, and the rest is image data, e.g. [3, 1, …] is image of camera 1 of 3.
 */
using NewLife;
using NewLife.IO;
using NewLife.Log;
using System;
using System.IO;
using DRARELOR.Scan.ClientData.Common;
using DRARELOR.Scan.ClientData.Models;

namespace DRARELOR.Scan.ClientData.Devices
{
   public class DeviceImageServer
    {
        /// <summary>设备管理</summary>
        public IDeviceManager Manager { get; set; }
        UdpClientManager udpClientManager;
        public void Start()
        {
            udpClientManager = new UdpClientManager(10401);
            udpClientManager.RecvBufferEvent = new Action<byte[]>(OnReceive);
            udpClientManager.Start();
        }
        void OnReceive(byte[] messageData)
        {
            try
            {
                // A one-byte packet passes this check but fails at index 1; the catch below only
                // logs it.
                if (messageData == null || messageData.Length == 0) return;
                var totalCam = messageData[0];
                var currCam = messageData[1];
                var stream3 = messageData.ReadBytes(2, messageData.Length - 2);
                var imageModel = new ImageReceiveModel
                {
                    CIndex = currCam,
                    TotalCamera = totalCam
                };
                OnSendImage(imageModel, stream3);
            }
            catch (Exception ex) { XTrace.WriteException(ex); }
        }

        protected virtual void OnSendImage(ImageReceiveModel imageModel, byte[] streamArray)
        {

            var handler = Manager.DeviceHandler;
            if (handler == null) return;
            if (imageModel == null) return;

            MemoryStream stream3 = new MemoryStream(streamArray);
            var sourceImage = System.Drawing.Image.FromStream(stream3);
            // The decoded image is copied into a new Bitmap so the source image and its stream can
            // be disposed before the handler gets it.
            imageModel.ImageSource = new System.Drawing.Bitmap(sourceImage);
            sourceImage.Dispose();
            stream3.Dispose();
            handler.OnReceiveImage(imageModel);
        }
    }
}
