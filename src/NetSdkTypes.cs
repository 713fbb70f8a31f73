using System;
using System.Runtime.InteropServices;

namespace controll
{
    #region 海康威视SDK参数定义
    /// <summary>
    /// 预览参数, passed by ref to NET_DVR_RealPlay_V30; lChannel is read again for the snapshot.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct NET_DVR_CLIENTINFO
    {
        public Int32 lChannel;          //预览通道
        public Int32 lLinkMode;         //最高位(31)为0表示主码流，为1表示子码流，0～30位表示链路模式
        public IntPtr hPlayWnd;         //预览窗口
        [MarshalAs(UnmanagedType.LPStr)]
        public string sMultiCastIP;     //多播组地址
    }

    /// <summary>
    /// 抓图参数, passed by ref to NET_DVR_CaptureJPEGPicture.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct NET_DVR_JPEGPARA
    {
        public UInt16 wPicSize;         //图片尺寸
        public UInt16 wPicQuality;      //图片质量
    }

    /// <summary>
    /// 叠加显示回调, registered with NET_DVR_RigisterDrawFun; matches DevLiveVideo.cbDrawFun.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void DRAWFUN(Int32 lRealHandle, IntPtr hDc, UInt32 dwUser);
    #endregion

    #region 天地伟业SDK参数定义
    /// <summary>
    /// 接收码流参数, passed by ref to NetClient_StartRecv. The char arrays are sent as one byte
    /// per character, so each array must hold exactly SizeConst elements.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct CLIENTINFO
    {
        public int m_iServerID;         //登录ID
        public int m_iChannelNo;        //通道号
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 255)]
        public char[] m_cNetFile;       //网络文件名
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public char[] m_cRemoteIP;      //设备IP
        public int m_iNetMode;          //网络模式, 2为TCP
        public int m_iStreamNO;         //码流号, 1为主码流
    }

    /// <summary>
    /// 显示区域, passed by value to NetClient_StartPlay.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct RECT
    {
        public int left;
        public int top;
        public int right;
        public int bottom;
    }

    /// <summary>
    /// 参数改变回调的参数; it appears only in the PARACHANGE_NOTIFY_V4 signature, which is never
    /// registered, so it carries no fields.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct STR_Para
    {
    }
    #endregion
}
