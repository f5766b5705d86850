namespace Editor.Domain.Config
{
    public class EditorConfig
    {
        /// <summary>
        /// 0: keywords are checked for repeats after they are moved; any other value skips it.
        /// </summary>
        public static int IgnoreRepeatCheck = 0;
    }
}
