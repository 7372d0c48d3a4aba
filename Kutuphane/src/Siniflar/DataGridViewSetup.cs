/*
 * Declares the public class DataGridViewSetup, which has no members.
 */
using ComponentFactory.Krypton.Navigator;
using GenericParser;
using Kutuphane.Properties;
using System.Windows.Forms;

namespace Kutuphane.Siniflar
{
    public class DataGridViewSetup
    {

    }
}
