/*
 * Enum naming two server kinds, with explicit values starting at 1, so no member equals 0.
 */
using System.Data.Odbc;
using System.Windows.Forms;

namespace U2ODBC_Tester
{  
    //defs
    enum ServerType
    {
        UNIVERSE = 1,
        UNIDATA = 2
    }
   
}
