namespace Win32Types
{
	public enum FileDialogType
	{
		OpenFileDlg,
		SaveFileDlg
	};

	// Enumerated type of display mode of the dialog
	public enum FolderViewMode
	{
		Default     = 28712,
		Details     = 28716,
		List        = 28715,
		SmallIcon   = 28714,
		Icon        = 28713,
		Thumbnails  = 28717,
		Title       = 28718,
		Thumbstrip  = 28719
	}; // End of enum

};
