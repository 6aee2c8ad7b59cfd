using System.Collections.Generic;

namespace DraveRa.Core.Models
{
    /// <summary>
    /// A rendering context object for C# to consume in C#.
    /// </summary>
    public class RenderingContext
    {
        /// <summary>
        /// Gets or sets the root path to the reports.
        /// </summary>
        /// <value>The root.</value>
        public string Root { get; set; }

        /// <summary>
        /// Gets or sets the container.
        /// </summary>
        /// <value>The container.</value>
        public string Container { get; set; }

        /// <summary>
        /// Gets or sets the name of the file.
        /// </summary>
        /// <value>The name.</value>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the report format extension.
        /// </summary>
        /// <value>The report format extension.</value>
        public string Format { get; set; }

        /// <summary>
        /// Gets or sets the type of the MIME.
        /// </summary>
        /// <value>The type of the MIME.</value>
        public string MimeType { get; set; }

        /// <summary>
        /// Gets or sets the parameters.
        /// </summary>
        /// <value>The parameters.</value>
        public IEnumerable<RenderNameValue> Parameters { get; set; }
    }
}
