namespace SpaceClaim.Api.V22.Examples
{
    /// <summary>
    /// Options to determine which items are shown
    /// </summary>
    interface IGraphicsOptions
    {
        /// <summary>
        /// Each flag decides whether that kind of item is included when graphics are built.
        /// </summary>
        bool ShowFaces { get; }
        bool ShowEdges { get; }
        bool ShowVertices {get; }
        bool ShowCurves { get; }
        bool ShowNotes { get; }
        /// <summary>
        /// Read-only flags, so whoever implements this interface decides how each value is set.
        /// </summary>
        bool UseInstances { get; }
        bool MeshEachFace { get; }
    }
}
