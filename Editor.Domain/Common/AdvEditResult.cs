/*
 * Outcome of an edit job: a success flag and a success count.
 */
namespace Editor.Domain.Common
{
    public class AdvEditResult
    {
        public bool Result { get; set; }
        public int SuccessCount { get; set; }
    }
}
