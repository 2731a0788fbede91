namespace NSEC.Core.Models.Organization
{
    /// <summary>
    /// 策略关联的终端（选择终端画面 UserPolicyForm 的选择结果）
    /// </summary>
    public class UserConBasic
    {
        public string Uid { get; set; }
        public string UserName { get; set; }
        public string DeptName { get; set; }
        public string Ip { get; set; }

        /// <summary>
        /// Ip stays null with this constructor; the four-argument form chains here and then sets
        /// Ip.
        /// </summary>
        public UserConBasic(string uid, string userName, string deptName)
        {
            Uid = uid;
            UserName = userName;
            DeptName = deptName;
        }

        public UserConBasic(string uid, string userName, string deptName, string ip)
            : this(uid, userName, deptName)
        {
            Ip = ip;
        }
    }
}
