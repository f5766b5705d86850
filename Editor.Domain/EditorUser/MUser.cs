/*
 * Gives JW_User an editor-domain name, adding no members or behavior.
 */
namespace Editor.Domain.EditorUser
{
    public class MUser : JW_User
    {
        public MUser() { }        
    }
}
