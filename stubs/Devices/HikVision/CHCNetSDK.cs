// Stand-in for the Hikvision network-camera SDK (CHCNetSDK), written from 024 TruckWeight's calls (FrmHuiPi, FrmSaveHuiPi).
// A camera is a device: no video is decoded or drawn. Log-on succeeds for any device address given (fails with error 1
// for an empty one), live view hands out a handle that shows nothing, and a snapshot writes a blank JPEG to the file asked for.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;

public static class CHCNetSDK
{
    private static readonly HashSet<int> users = new HashSet<int>();
    private static readonly HashSet<int> plays = new HashSet<int>();
    private static int lastUser = -1, lastPlay = -1;
    private static uint lastError;

    public struct NET_DVR_DEVICEINFO_V30
    {
    }

    public struct NET_DVR_PREVIEWINFO
    {
        public int lChannel;
        public uint dwStreamType;
        public uint dwLinkMode;
        public IntPtr hPlayWnd;
        public bool bBlocked;
    }

    public struct NET_DVR_JPEGPARA
    {
        public ushort wPicSize;
        public ushort wPicQuality;
    }

    public static bool NET_DVR_Init() => true;

    public static uint NET_DVR_GetLastError() => lastError;

    /// <summary>A user id (0 and up) for a device address; -1 and error 1 when no address is set.</summary>
    public static int NET_DVR_Login_V30(string sDVRIP, int wDVRPort, string sUserName, string sPassword, ref NET_DVR_DEVICEINFO_V30 lpDeviceInfo)
    {
        lock (users)
        {
            if (string.IsNullOrWhiteSpace(sDVRIP)) return Fail(1);
            users.Add(++lastUser);
            return lastUser;
        }
    }

    public static int NET_DVR_RealPlay_V40(int iUserID, ref NET_DVR_PREVIEWINFO lpPreviewInfo, Delegate fRealDataCallBack, IntPtr pUser)
    {
        lock (users)
        {
            if (!users.Contains(iUserID)) return Fail(2);
            plays.Add(++lastPlay);
            return lastPlay;
        }
    }

    public static bool NET_DVR_StopRealPlay(int iRealHandle)
    {
        lock (users)
        {
            if (plays.Remove(iRealHandle)) return true;
            Fail(2);
            return false;
        }
    }

    public static bool NET_DVR_Logout(int iUserID)
    {
        lock (users)
        {
            if (users.Remove(iUserID)) return true;
            Fail(3);
            return false;
        }
    }

    /// <summary>Writes a blank picture (CIF, 352x288) as JPEG to sPicFileName.</summary>
    public static bool NET_DVR_CaptureJPEGPicture(int lUserID, int lChannel, ref NET_DVR_JPEGPARA lpJpegPara, string sPicFileName)
    {
        lock (users)
        {
            if (!users.Contains(lUserID)) { Fail(2); return false; }
        }
        try
        {
            using (var picture = new Bitmap(352, 288))
            {
                using (var g = Graphics.FromImage(picture)) g.Clear(Color.Black);
                picture.Save(sPicFileName, ImageFormat.Jpeg);
            }
            return true;
        }
        catch (Exception)
        {
            Fail(3);
            return false;
        }
    }

    private static int Fail(uint error)
    {
        lastError = error;
        return -1;
    }
}
