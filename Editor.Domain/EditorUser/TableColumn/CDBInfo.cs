/*
 * Holds string constants whose values are spelled exactly like their field names.
 */
using System;

namespace Editor.Domain.EditorUser.TableColumn
{
    public class CDBInfo
    {
        public const string Version = "Version";
        public const string LastUpdateTime = "LastUpdateTime";

        public CDBInfo() { }
    }
}
