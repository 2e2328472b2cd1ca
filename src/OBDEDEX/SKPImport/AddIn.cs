/*
 * Plugs an SKP import add-in into the SpaceClaim host by creating four named commands in
 * Initialize, each with text, hint and an image from a shared, lazily built resource set. Every
 * Updating handler keeps its command enabled, and Import and Help execution go straight to Module1
 * routines. GetCustomUI supplies the ribbon layout from an embedded XML resource.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Runtime.InteropServices;
using SpaceClaim.Api.V4;
using SpaceClaim.Api.V4.Extensibility;

namespace OBDEDEX.SKPImport
{
    public partial class AddIn : AddInBase, IExtensibility, IRibbonExtensibility, ICommandExtensibility
    {
        /// <summary>
        /// Null until the Resources property is first read, then reused for every command image.
        /// </summary>
        private static ResourceManager resourceManager;

        public AddIn()
        {
        }

        /// <summary>
        /// Always reports success, and U1 marshals the result as a single byte.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool Connect()
        {
            return true;
        }

        public virtual void Disconnect()
        {
        }

        public virtual string GetCustomUI()
        {
            // If no resource named Ribbon.xml is embedded, the stream is null and the StreamReader
            // constructor throws ArgumentNullException.
            StreamReader streamReader = new StreamReader(Assembly.GetExecutingAssembly().GetManifestResourceStream("Ribbon.xml"));
            try
            {
                return streamReader.ReadToEnd();
            }
            finally
            {
                // Disposing in finally also closes the resource stream when ReadToEnd throws.
                streamReader.Dispose();
            }
        }

        /// <summary>
        /// The four helpers share only the cached resource manager, so the first of them builds it.
        /// </summary>
        public virtual void Initialize()
        {
            InitializeImport();
            InitializeHelp();
            InitializeRegister();
            InitializeAbout();
        }

        /// <summary>
        /// The sender is the command whose event fired, so setting IsEnabled on every update keeps
        /// Import always available.
        /// </summary>
        public void Import_Updating(object sender, EventArgs e)
        {
            ((Command)sender).IsEnabled = true;
        }

        public void Import_Executing(object sender, EventArgs e)
        {
            // Nothing from the event is passed on.
            Module1.acl();
        }

        public void Help_Updating(object sender, EventArgs e)
        {
            ((Command)sender).IsEnabled = true;
        }

        public void Help_Executing(object sender, EventArgs e)
        {
            Module1.acm();
        }

        public void Register_Updating(object sender, EventArgs e)
        {
            ((Command)sender).IsEnabled = true;
        }

        public void About_Updating(object sender, EventArgs e)
        {
            ((Command)sender).IsEnabled = true;
        }

        private void InitializeImport()
        {
            Command command = Command.Create("SKPImport.Import");
            command.Text = "Import";
            command.Hint = "Click to import a SketchUp SKP file";
            command.Journal = false;
            // GetObject returns null when no entry named Import exists, so the cast gives a null
            // image instead of failing.
            command.Image = (Image)Resources.GetObject("Import");

            command.Updating += new EventHandler<EventArgs>(Import_Updating);
            command.Executing += new EventHandler<EventArgs>(Import_Executing);
        }

        private void InitializeHelp()
        {
            Command command = Command.Create("SKPImport.Help");
            command.Text = "Help";
            command.Hint = "Click to display the SKP Import for SpaceClaim help file";
            command.Journal = false;
            command.Image = (Image)Resources.GetObject("Help");

            command.Updating += new EventHandler<EventArgs>(Help_Updating);
            command.Executing += new EventHandler<EventArgs>(Help_Executing);
        }

        private void InitializeRegister()
        {
            Command command = Command.Create("SKPImport.Register");
            command.Text = "Register";
            command.Hint = "Click to register your copy of SKP Import for SpaceClaim";
            command.Journal = false;
            command.Image = (Image)Resources.GetObject("Register");

            command.Updating += new EventHandler<EventArgs>(Register_Updating);
            command.Executing += new EventHandler<EventArgs>(Register_Executing);
        }

        private void InitializeAbout()
        {
            Command command = Command.Create("SKPImport.About");
            command.Text = "About";
            command.Hint = "Click to display the SKP Import for SpaceClaim about box";
            command.Journal = false;
            command.Image = (Image)Resources.GetObject("About");

            command.Updating += new EventHandler<EventArgs>(About_Updating);
            command.Executing += new EventHandler<EventArgs>(About_Executing);
        }

        private static ResourceManager Resources
        {
            get
            {
                // The manager is built from the executing assembly on first access, and later
                // reads return the same instance.
                if (AddIn.resourceManager == null)
                {
                    AddIn.resourceManager = new ResourceManager("SKPImport.Resources", Assembly.GetExecutingAssembly());
                }
                return AddIn.resourceManager;
            }
        }
    }
}
