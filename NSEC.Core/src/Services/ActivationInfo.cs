/*
 * Holds one activation and licensing snapshot as public fields with preset defaults, plus a set of
 * module names that IsAuthModule checks membership against.
 */
namespace NSEC.Core.Services
{
	using System;
	using System.Collections.Generic;

	public class ActivationInfo
	{
		public readonly HashSet<string> ModuleSet = new HashSet<string>();

		public ActivationState State = ActivationState.Trial;

		public bool ShowDeadline;

		public bool TimelimitedLicense;

		public string ExpiredDate;

		public string CompanyName;

		public string ShortName;

		public bool Global;

		public int TrialLeft;

		public string Guid;

		public int IdentityCount = 10;

		public bool NISAuth;

		public int NISType;

		public string NISID;

		public int NISCount = 10;

		public bool DESAuth;

		public string DESID;

		public int DESCount;

		public string DESKey;

		public DateTime DESDeadlineDate;

		public DESLevelState DESLevel = DESLevelState.Customer;

		public int DESDeadline = -1;

		public int DESActivation;

		public bool IA;

		public bool IsAuthModule(string module)
		{
			return this.ModuleSet.Contains(module);
		}

		/// <summary>
		/// Returns the live set rather than a copy, so a caller that adds or removes names changes
		/// what IsAuthModule reports afterwards.
		/// </summary>
		public HashSet<string> GetAuthModules()
		{
			return this.ModuleSet;
		}
	}
}
