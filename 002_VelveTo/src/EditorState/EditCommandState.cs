/*
 * Plain holder of sixteen boolean flags for edit commands, all auto-properties that start false;
 * it has no logic of its own, so each flag reads back only what a caller last set.
 */
namespace EditorState
{
    internal class EditCommandState
    {
        public bool CutEnable { get; set; }
        public bool CopyEnable { get; set; }
        public bool PasteEnable { get; set; }
        public bool UndoEnable { get; set; }
        public bool RedoEnable { get; set; }
        public bool PrintAndPreviewEnable { get; set; }
        public bool AlignEnable { get; set; }
        public bool FillZoomChecked { get; set; }
        public bool SnapScaleChecked { get; set; }
        public bool DeleteEnable { get; set; }
        public bool SetFrontAndBackEnable { get; set; }
        public bool TextButtonEnable { get; set; }
        public bool BoldChecked { get; set; }
        public bool ItalicChecked { get; set; }
        public bool UnderLineChecked { get; set; }
        public bool ReverseChecked { get; set; }

    }
}
