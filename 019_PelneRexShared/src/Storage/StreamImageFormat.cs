namespace PelneRex.Shared.Storage {
    /// <summary>
    /// png comes first, so it is the default value.
    /// </summary>
    public enum StreamImageFormat {
        png, // DEFAULT ENCODING FORMAT
        jpeg,
        gif, // may be animated..
        tiff,
        bmp,
    }
}
