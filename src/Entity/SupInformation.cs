/*
 * Five optional string fields of extra information, each null until set.
 */
using System;

namespace Dorvarex.Entity
{
    public class SupInformation
    {
        public String appraisalNumber { get; set; }
        public String Beneficiary { get; set; }
        public String Replacement { get; set; }
        public String Comment { get; set; }
        public String BabySitter { get; set; }
    }
}
