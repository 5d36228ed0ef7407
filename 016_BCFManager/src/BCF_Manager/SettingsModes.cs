namespace BCF_Manager
{
    /// <summary>What "zoom to viewpoint" does: set camera, components and sections, or only the camera.</summary>
    public enum ZoomToMode
    {
        FullZoom,
        QuickZoom
    }

    /// <summary>What capturing a viewpoint takes besides the camera.</summary>
    public enum ViewpointCaptureMode
    {
        OpenImage,
        CaptureOrPasteImage,
        LinkObjects
    }

    /// <summary>Outcome of looking for the language files.</summary>
    public enum languageStatus
    {
        OK,
        DefaultLanguageNotFound,
        SelectedLanguageNotFound,
        CustomLanguageFound,
        CustomLanguageNotFound
    }
}
