namespace JALBENO.Connector {
    /// <summary>
    /// Represents an entity managed by the Reviewer.
    /// </summary>
    public interface Entity {
        /// <summary>
        /// Identifier used by the Reviewer for the entity.
        /// </summary>
        string Id { get; set; }
    }
}
