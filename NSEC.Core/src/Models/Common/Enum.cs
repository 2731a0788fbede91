namespace NSEC.Core.Models.Common
{
	public enum Policy2Flg
	{
		Default,
		Insert,
		Update,
		// 各编辑窗口新建策略时的写法，均为插入
		Enabled = Insert, Setting = Insert, 编辑 = Insert, normal = Insert, Dlp = Insert, Plan = Insert, FilterModify = Insert
	}

    /// <summary>
    /// Values are distinct bits, so several push kinds can be OR-ed into one int, e.g. POLICY |
    /// CONFIGCHANGED is 0x201.
    /// </summary>
    public static class PolicyPushId
    {
        public const int POLICY = 1;
        /// <summary>
        /// Bits 0x2 to 0x8 are not assigned here.
        /// </summary>
        public const int DEAPPRESULT = 0x10;
        public const int DLPTASKS = 0x20;
        public const int DISTRIBUTION_SYSTEM = 0x40;
        public const int DISTRIBUTION_ADMIN = 0x80;
        public const int DISTRIBUTION_USER = 0x100;
        public const int CONFIGCHANGED = 0x200;
        public const int DCKEYCHANGED = 0x400;
    }

	/// <summary>
	/// Values are implicit, so Both is 0; reordering changes stored numbers.
	/// </summary>
	public enum UserType
	{
		Both,
		Nis,
		Des,
		// 选择终端时的写法：通用授权终端
		Pc = Nis, Computer = Nis, Employee = Nis
	}
}
