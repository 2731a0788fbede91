namespace NSEC.Core.Models.Monitor
{
    public enum CAPTURE_TYPE
    {
        SmartSnap,
        CameraSnap
    }

	/// <summary>
	/// Not public, so only this assembly can use it.
	/// </summary>
	enum MONITOR_TYPE { 
		screen, camera
	}

    public enum RTS_ERROR
    {
        success,
        connecting,
        recvexception,
        failed,
        offline
    }

    public enum SNAP_ERROR
    {
        success,
        failed,
        loading
    }

    public enum PicFlg
    {
        Default,
        Success,
        Failed,
        Nofile,
        Error
    }

    public enum RTImageType
    {
        FullScreen, FullCamera
    }

    /// <summary>
    /// Five 32-bit unsigned fields in declaration order, 20 bytes when packed sequentially.
    /// </summary>
    public struct S_IMAGE_DATA
    {
        public uint x;
        public uint y;
        public uint width;
        public uint height;
        public uint dataSize;
    }
}
