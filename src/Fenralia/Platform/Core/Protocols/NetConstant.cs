namespace Fenralia.Platform.Core.Protocols
{
    /// <summary>
    /// Values of the game-server protocol: the head sign of every packet (NetHead's _sign) and the
    /// special packet signs (NetHead's _specialPacketSign, 0xAABB0001 for a packet that needs nothing
    /// done), packet numbering and buffer sizes.
    /// </summary>
    public static class NetConstant
    {
        public const uint PACKHEAD = 0xAABBCCDD;

        public const uint NOTHINGDOHEAD = 0xAABB0001;
        public const uint PACEREQCLOSEHEAD = 0xAABB0002;
        public const uint PACKACKCLOSEHEAD = 0xAABB0003;
        public const uint NOTIFYPEERHEAD = 0xAABB0004;
        public const uint RECONNECTHEAD = 0xAABB0005;
        public const uint RECONNECTSUCHEAD = 0xAABB0006;
        public const uint RECONNECTFAILEDHEAD = 0xAABB0007;
        public const uint FULLNEWHEAD = 0xAABB0008;
        public const uint RECVNEWPACKNOHEAD = 0xAABB0009;
        public const uint ASKNEWPACKNOHEAD = 0xAABB000A;

        /// <summary>
        /// Special signs lie from NOTHINGDOHEAD up to, not including, this one.
        /// </summary>
        public const uint SPECIALMAXHEAD = 0xAABB000B;

        public const uint MAXPACKETNO = 0x7FFFFFFF;

        /// <summary>
        /// The largest gap between the packet number sent and the one the peer reports received.
        /// </summary>
        public const uint PACKTNOCHA = 100;

        public const int DEFAULT_MSG_MAX_SIZE = 64 * 1024;
        public const int RECV_BUFFER_SIZE = 2 * DEFAULT_MSG_MAX_SIZE;
        public const int RECV_HALF_SIZE = RECV_BUFFER_SIZE / 2;
        public const int RECV_SWITCH_SIZE = RECV_BUFFER_SIZE - DEFAULT_MSG_MAX_SIZE;

        /// <summary>
        /// The special packets, numbered as the low word of their special sign.
        /// </summary>
        public enum eSpPack
        {
            eSP_NothingDo = (int)(NOTHINGDOHEAD & 0xFFFF),
            eSP_ReqClose = (int)(PACEREQCLOSEHEAD & 0xFFFF),
            eSP_AckClose = (int)(PACKACKCLOSEHEAD & 0xFFFF),
            eSP_ReconnectSuc = (int)(RECONNECTSUCHEAD & 0xFFFF),
            eSP_ReconnectFailed = (int)(RECONNECTFAILEDHEAD & 0xFFFF),
            eSP_FullNewHead = (int)(FULLNEWHEAD & 0xFFFF)
        }
    }
}
