/*
 * Two command handlers: one asks for a registration key and reports whether LicenceServer.Register
 * accepted it, and the other shows the executing assembly's name and version.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using Licensing;
using Microsoft.VisualBasic;

namespace OBDEDEX.SKPImport
{
    public partial class AddIn
    {
        public void Register_Executing(object sender, EventArgs e)
        {
            String key = Interaction.InputBox("Enter your registration key:", "Register");
            // An empty entry, which InputBox also returns on Cancel, ends here without calling the
            // server.
            if (key.Length == 0)
            {
                return;
            }
            MessageBox.Show(LicenceServer.Register(key) ? "The key was accepted." : "The key was refused.", "Register");
        }

        public void About_Executing(object sender, EventArgs e)
        {
            AssemblyName name = Assembly.GetExecutingAssembly().GetName();
            MessageBox.Show(name.Name + " " + name.Version, "About");
        }
    }
}
