/*
 * Defines enum-like category sets on BaseCodeGroup. Each entry's Code is its id as decimal text,
 * so Lookup matches these entries by number and never by label. Lookup<MeasurePeriod>("3") returns
 * Monthly, while "Monthly" finds nothing.
 */
namespace DraveRa.Core
{
    public class MeasureCategory : BaseCodeGroup
    {
        protected MeasureCategory(int id, string label) : base(id, label)
        {

        }

        /// <summary>
        /// NotSet is typed as MeasureCategory, so lookups for MeasurePeriod or SurveyGroup never
        /// return it.
        /// </summary>
        public static readonly MeasureCategory NotSet = new MeasureCategory(-1, "Not Set");
    }

    public sealed class MeasurePeriod : MeasureCategory
    {
        private MeasurePeriod(int id, string label) : base(id, label)
        {
        }

        public static readonly MeasurePeriod Daily = new MeasurePeriod(1, "Daily");
        public static readonly MeasurePeriod Weekly = new MeasurePeriod(2, "Weekly");
        public static readonly MeasurePeriod Monthly = new MeasurePeriod(3, "Monthly");
        public static readonly MeasurePeriod Quarterly = new MeasurePeriod(4, "Quarterly");
        public static readonly MeasurePeriod Yearly = new MeasurePeriod(5, "Yearly");
    }

    public sealed class RiskType : BaseCodeGroup
    {
        private RiskType(int id, string label) : base(id, label)
        {
        }

        /// <summary>
        /// RiskType ids are given as fixed large numbers, one of them negative; lookups match them
        /// by those numbers like every other set here.
        /// </summary>
        public static readonly RiskType BCP = new RiskType(799546318, "BCP");
        public static readonly RiskType Financial = new RiskType(688012744, "Financial");
        public static readonly RiskType Security = new RiskType(-1900161076, "Security");
    }

    public sealed class SurveyGroup : MeasureCategory
    {
        private SurveyGroup(int id, string label) : base(id, label)
        {
        }

        public static readonly SurveyGroup Contacts = new SurveyGroup(1, "Contacts");
        public static readonly SurveyGroup Sites = new SurveyGroup(2, "Sites");
        public static readonly SurveyGroup Questions = new SurveyGroup(5, "Questions");
        public static readonly SurveyGroup Assessment = new SurveyGroup(100, "Assessment");
    }
}
