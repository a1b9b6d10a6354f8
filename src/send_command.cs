/*
 * Wraps one float command value; the parameterless constructor leaves m_command at 0.
 */
namespace SECMGUI
{
    public class send_command
    {
        public float m_command;
        public send_command()
        {
        }
        public send_command(float command)
        {
            m_command = command;
        }
    }
}
