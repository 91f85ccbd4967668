namespace VelveTo.Forms
{
    /// <summary>
    /// Tells that another data row was chosen in the data preview.
    /// </summary>
    public delegate void RowIndexChanged(int rowIndex);
}
