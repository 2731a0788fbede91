/*
 * Holds one activation record's license fields and its set of authorized module names, defaulting
 * to Trial state with Count 10.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NSEC.Core.Services;
namespace EvleBex.NSec.Core.Services {
    public class ActivationInfo {
        public string GUID;
        public bool TimelimitedLicense;
        public string ExpiredDate;
        public string CompanyName;
        public string ShortName;
        public bool Global;
        public int TrialLeft;

        /// <summary>
        /// The lookup is case-sensitive, since the set uses the default string comparer.
        /// </summary>
        public bool IsAuthModule(string module) {
            return ModuleSet.Contains(module);
        }

        /// <summary>
        /// Returns the live set, so a caller's changes alter what IsAuthModule reports.
        /// </summary>
        public HashSet<string> GetAuthModules() {
            return ModuleSet;
        }

        public ActivationState State = ActivationState.Trial;
        public int Count = 10;
        public readonly HashSet<string> ModuleSet = new HashSet<string>();
    }
}
