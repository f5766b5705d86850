/*
 * Gives JW_DBInfo an editor-domain name, adding no members or behavior.
 */
namespace Editor.Domain.EditorUser
{
    public class MDBInfo : JW_DBInfo
    {
        public MDBInfo() { }
    }
}
