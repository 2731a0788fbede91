/*
 * Plain record for one configuration entry; config_key and additional start as empty strings
 * rather than null.
 */
namespace NSEC.Core.Services
{
	using System.Data.SQLite;
	using System.Data.SqlClient;

	public class ConfigData
	{
		public string section;

		public string key;

		public string value;

		public string config_key = "";

		public string additional = "";
	}
}
