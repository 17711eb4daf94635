namespace Hand.Fendevio.Lambda
{
    /// <summary>The row commands of a detail-row screen (FormMain.RowEdit: 追加, 挿入, 削除, 一つ上に追加, 戻る, 進む).</summary>
    public enum DBEditType
    {
        Add,
        InsertChu,
        Delete,
        Insert,
        Prev,
        Next,
    }
}
