/*
 * Plain data holder for a host's user, address and port fields, with flag tests on the mark bit
 * field.
 */
using System;
namespace EvleBex.NSec.Core.POJO
{
    public class Computer
    {
        private const int STATUS_UNAUTH = 16;
        private const int STATUS_DELETING = 1;

        public Computer()
        {
        }

        public bool IsPCUnAuth()
        {
            // True when the 16 bit is set in mark, whatever the other bits are; a mark of 17 makes
            // both tests true.
            return !((((mark) & STATUS_UNAUTH) == 0));
        }

        public bool IsPCDeleting()
        {
            return !((((mark) & STATUS_DELETING) == 0));
        }

        public String userName;
        public String uid;
        public String deptName;
        public String ip;
        public int status;
        public int servPort;
        public int userPort;
        public int mark;
    }
}
