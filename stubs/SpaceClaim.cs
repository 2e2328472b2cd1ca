// Stand-in for the SpaceClaim CAD application and its API: the members the add-in calls, and a Main
// that loads the add-in and runs its commands as the host does.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using SpaceClaim.Api.V4.Extensibility;
using SpaceClaim.Api.V4.Geometry;

namespace SpaceClaim.Api.V4
{
    public class Command
    {
        private static readonly Dictionary<String, Command> commands = new Dictionary<String, Command>();
        public String Text, Hint;
        public bool Journal, IsEnabled;
        public Image Image;
        public event EventHandler<EventArgs> Updating, Executing;

        public static Command Create(String name)
        {
            return commands[name] = new Command();
        }

        public static Command GetCommand(String name)
        {
            return commands.ContainsKey(name) ? commands[name] : null;
        }

        public void Execute()
        {
            Updating?.Invoke(this, EventArgs.Empty);
            if (IsEnabled)
            {
                Executing?.Invoke(this, EventArgs.Empty);
            }
        }
    }

    public class Window
    {
        /// <summary>
        /// This stub always has an active window; in SpaceClaim ActiveWindow is null when no window
        /// is open.
        /// </summary>
        public static Window ActiveWindow = new Window();
        public Document Document = new Document();
    }

    public class Document
    {
        public Part MainPart = new Part();
    }

    public class Part
    {
        public List<DesignCurve> Curves = new List<DesignCurve>();
    }

    public class DesignCurve
    {
        public ITrimmedCurve Shape;

        /// <summary>
        /// Returns nothing in this stub, unlike the SpaceClaim API, which returns the new design
        /// curve.
        /// </summary>
        public static void Create(Part parent, ITrimmedCurve shape)
        {
            parent.Curves.Add(new DesignCurve { Shape = shape });
        }
    }

    internal static class Host
    {
        private static void Main(String[] args)
        {
            Type type = Assembly.LoadFrom(args[0]).GetTypes().First(t => typeof(IExtensibility).IsAssignableFrom(t));
            IExtensibility addIn = (IExtensibility)Activator.CreateInstance(type);
            if (!addIn.Connect())
            {
                return;
            }
            ((ICommandExtensibility)addIn).Initialize();
            foreach (XAttribute command in XDocument.Parse(((IRibbonExtensibility)addIn).GetCustomUI()).Descendants().Attributes("command"))
            {
                Console.WriteLine(command.Value + ": " + Command.GetCommand(command.Value).Hint);
            }
            foreach (String name in args.Skip(1))
            {
                try
                {
                    Command.GetCommand(name).Execute();
                }
                catch (Exception e)
                {
                    Console.WriteLine(name + " failed: " + e.Message);
                }
            }
            foreach (DesignCurve curve in Window.ActiveWindow.Document.MainPart.Curves)
            {
                Console.WriteLine(curve.Shape.StartPoint + " - " + curve.Shape.EndPoint);
            }
            addIn.Disconnect();
        }
    }
}

namespace SpaceClaim.Api.V4.Extensibility
{
    public abstract class AddInBase
    {
    }

    public interface IExtensibility
    {
        bool Connect();
        void Disconnect();
    }

    public interface IRibbonExtensibility
    {
        String GetCustomUI();
    }

    public interface ICommandExtensibility
    {
        void Initialize();
    }
}

namespace SpaceClaim.Api.V4.Geometry
{
    public struct Point
    {
        public double X, Y, Z;

        public static Point Create(double x, double y, double z)
        {
            return new Point { X = x, Y = y, Z = z };
        }

        public override String ToString()
        {
            return FormattableString.Invariant($"({X}, {Y}, {Z})");
        }
    }

    public interface ITrimmedCurve
    {
        Point StartPoint { get; }
        Point EndPoint { get; }
    }

    public class CurveSegment : ITrimmedCurve
    {
        public Point StartPoint { get; private set; }
        public Point EndPoint { get; private set; }

        public static CurveSegment Create(Point start, Point end)
        {
            return new CurveSegment { StartPoint = start, EndPoint = end };
        }
    }
}
