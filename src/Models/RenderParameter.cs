namespace DraveRa.Core.Models
{
    /// <summary>
    /// Class RenderParameter.
    /// </summary>
    /// <seealso cref="DraveRa.Core.BaseValueOnly" />
    public sealed class RenderParameter : BaseValueOnly
    {
        #region Static Fields

        /// <summary>
        /// The brand
        /// </summary>
        public static readonly RenderParameter Brand = new RenderParameter("Brand");
        /// <summary>
        /// The copyright
        /// </summary>
        public static readonly RenderParameter Copyright = new RenderParameter("Copyright");
        /// <summary>
        /// The resource URL
        /// </summary>
        public static readonly RenderParameter ResourceUrl = new RenderParameter("ResourceUrl");
        /// <summary>
        /// The web application URL
        /// </summary>
        public static readonly RenderParameter WebAppUrl = new RenderParameter("WebAppUrl");

        /// <summary>
        /// The filter text
        /// </summary>
        public static readonly RenderParameter FilterText = new RenderParameter("FILTER_TEXT");
        /// <summary>
        /// The start date
        /// </summary>
        public static readonly RenderParameter StartDate = new RenderParameter("START_DATE");
        /// <summary>
        /// The end date
        /// </summary>
        public static readonly RenderParameter EndDate = new RenderParameter("END_DATE");
        /// <summary>
        /// The rows skip
        /// </summary>
        public static readonly RenderParameter RowsSkip = new RenderParameter("ROWS_SKIP");
        /// <summary>
        /// The rows take
        /// </summary>
        public static readonly RenderParameter RowsTake = new RenderParameter("ROWS_TAKE");

        /// <summary>
        /// The user identifier
        /// </summary>
        public static readonly RenderParameter UserId = new RenderParameter("USER_ID");
        /// <summary>
        /// The company identifier
        /// </summary>
        public static readonly RenderParameter CompanyId = new RenderParameter("COMPANY_ID");
        /// <summary>
        /// The type identifier
        /// </summary>
        public static readonly RenderParameter TypeId = new RenderParameter("TYPE_ID");
        /// <summary>
        /// The survey identifier
        /// </summary>
        public static readonly RenderParameter SurveyId = new RenderParameter("SURVEY_ID");
        /// <summary>
        /// The risk identifier
        /// </summary>
        public static readonly RenderParameter RiskId = new RenderParameter("RISK_ID");
        /// <summary>
        /// The supplier identifier
        /// </summary>
        public static readonly RenderParameter SupplierId = new RenderParameter("SUPPLIER_ID");
        /// <summary>
        /// The site identifier
        /// </summary>
        public static readonly RenderParameter SiteId = new RenderParameter("SITE_ID");
        /// <summary>
        /// The tier identifier
        /// </summary>
        public static readonly RenderParameter TierId = new RenderParameter("TIER_ID");
        /// <summary>
        /// The area identifier
        /// </summary>
        public static readonly RenderParameter AreaId = new RenderParameter("AREA_ID");

        /// <summary>
        /// The multiple or single
        /// </summary>
        public static readonly RenderParameter MultipleOrSingle = new RenderParameter("IS_MS");
        /// <summary>
        /// The multiple supplier identifier
        /// </summary>
        public static readonly RenderParameter MultipleSupplierId = new RenderParameter("SUPPLIER_ID_M");
        /// <summary>
        /// The single supplier identifier
        /// </summary>
        public static readonly RenderParameter SingleSupplierId = new RenderParameter("SUPPLIER_ID_S");

        /// <summary>
        /// The event identifier
        /// </summary>
        public static readonly RenderParameter EventId = new RenderParameter("EVENT_ID");
        /// <summary>
        /// The event type
        /// </summary>
        public static readonly RenderParameter EventType = new RenderParameter("EVENT_TYPE");
        /// <summary>
        /// The event name
        /// </summary>
        public static readonly RenderParameter EventName = new RenderParameter("EVENT_NAME");
        /// <summary>
        /// The event label
        /// </summary>
        public static readonly RenderParameter EventLabel = new RenderParameter("EVENT_LABEL");

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="RenderParameter" /> class.
        /// </summary>
        /// <param name="name">The name.</param>
        private RenderParameter(string name) : base(name)
        {
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the name.
        /// </summary>
        /// <value>The name.</value>
        public string Name => Value;

        #endregion
    }
}
