/*
 * Sets or clears one bit in an admin's stored mark by reading it through AdminDao and writing it
 * back, then copies each successful write into the console session pool.
 */
using HyperServer.Dao;
using HyperServer.Service.Others;

namespace HyperServer.Model
{
    internal static class AdminHelper
    {
        private static bool SetAdminMark(string uid, int mark)
        {
            bool flag = AdminDao.SetAdminMark(uid, mark);
            if (flag)
            {
                // The session mark is updated only after the stored write succeeds.
                ConsoleSessionPool.GetInstance().SetSessionMark(uid, mark);
            }
            return flag;
        }

        public static bool UpdateAdminMark(string uid, int bit)
        {
            int mark = 0;
            bool flag = AdminDao.GetAdminMark(uid, ref mark);
            if (flag)
            {
                mark |= 1 << bit;
                flag = SetAdminMark(uid, mark);
            }
            return flag;
        }

        public static bool ResetAdminMark(string uid, int bit)
        {
            int mark = 0;
            bool flag = AdminDao.GetAdminMark(uid, ref mark);
            // If the bit is already clear, nothing is written and true is returned.
            if (flag && (mark & (1 << bit)) != 0)
            {
                // XOR clears the bit, which is known to be set here; for example, mark 6 with bit
                // 1 gives 4.
                mark ^= 1 << bit;
                flag = SetAdminMark(uid, mark);
            }
            return flag;
        }
    }
}
