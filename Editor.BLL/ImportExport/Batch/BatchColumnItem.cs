using Editor.Domain.CommEnum;

namespace Editor.BLL.ImportExport.Batch
{
    /// <summary>
    /// One column of a batch file: the data it belongs to, its field name and its title.
    /// </summary>
    public class BatchColumnItem
    {
        public EDataType DataType { get; set; }
        public string Column { get; set; }
        public string Title { get; set; }
    }
}
