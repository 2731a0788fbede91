namespace HyperServer.TCPServer.RequestHandler.Organization.PO
{
    /// <summary>
    /// 部门（tbl_dept）
    /// </summary>
    public class OrganizationInfo
    {
        public string id;
        public string parent;
        public string name;
        /// <summary>
        /// Holds the dept's note column.
        /// </summary>
        public string additional;
    }
}
