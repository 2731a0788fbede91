/*
 * Holds one internal-log entry. Message, Time, Id, Name and group are filled from query rows.
 * Type, Uid and Additional are what a notice sends. Additional starts empty.
 */
using System;
using NSEC.Util;
using MySql.Data.MySqlClient;
using NSEC.Core.Util;



namespace NSEC.Core2.ReportForm
{
    public class InternalLogData 
    {
        public string Message {get;set;}
        public DateTime Time {get;set;}
        public int Id {get;set;}
        public string Name {get;set;}
        
        /// <summary>
        /// 处理组
        /// </summary>
        public string group {get;set;}
     
        public InternalType Type;
        public string Uid;
        public string Additional;

        public InternalLogData()
        {
            Additional = string.Empty;
        }
    }

    
}
