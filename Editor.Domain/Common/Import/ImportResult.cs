/*
 * Outcome of a batch import; Program prints Message when Result is false.
 */
namespace Editor.Domain.Common.Import
{
    public class ImportResult
    {
        public bool Result { get; set; }
        public string Message { get; set; }
    }
}
