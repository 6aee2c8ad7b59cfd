namespace DraveRa.Core.Models
{
    /// <summary>
    /// An entity of the data model, known by its identifier.
    /// </summary>
    public interface IModelEntity
    {
        /// <summary>
        /// Gets the identifier.
        /// </summary>
        /// <value>The identifier.</value>
        string Id { get; }
    }
}
