namespace Vok.Core.Export
{
    /// <summary>
    /// The commands of the output frame, which the frame hands on to the export screen it shows.
    /// </summary>
    public static class cOutputFrame
    {
        public enum nCmd
        {
            Preview,
            Print,
            Save,
            ImportRichClip,
            ImportClip,
            ImportRichText,
            ImportText,
            ExportRichClip,
            ExportClip,
            ExportRichText,
            ExportText,
            Cancel
        }
    }
}
