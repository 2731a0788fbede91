using System.Xml.Serialization;

namespace NSEC.Core.Models.DLP
{
	public enum DLPSettingOpenMode
	{
		Default,
		Process
	}

	public enum ProcessState
	{
		Reject,
		Accept,
		Pending
	}

	public enum RulePermission
	{
		Normal,
		Higher,
		Lower
	}

	/// <summary>
	/// Starts at 1, so a default of 0 matches no task type.
	/// </summary>
	public enum DLPTasksType
	{
		Encryption = 1,
		Decryption
	}

	/// <summary>
	/// Normal is 0, the value any unset field holds.
	/// </summary>
	public enum RuleOperation
	{
		Normal,
		Insert,
		Update,
		Delete
	}
}
