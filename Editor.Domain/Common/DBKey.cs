namespace Editor.Domain.Common
{
    /// <summary>
    /// Which account database: its SQLite file.
    /// </summary>
    public class DBKey
    {
        public string DBFile { get; set; }
    }
}
