/*
 * An empty class with only a do-nothing constructor and no fields.
 */
using System.Net.Sockets;
using System.Windows.Forms;
using ZedGraph;

namespace SECMGUI
{
    class DataFunction
    {
        public DataFunction()
        {

        }
    }
}
