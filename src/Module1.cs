/*
 * Turns each edge read from a chosen model file into a straight curve in the active document's
 * main part, with points scaled from inches to meters; acl lets the user pick a .skp file and
 * hands it to Import.
 */
using System.IO;
using System.Windows.Forms;
using NativeInterop;
using SpaceClaim.Api.V4;
using SpaceClaim.Api.V4.Geometry;

internal static class Module1
{
	private const double MetersPerInch = 0.0254;

	internal static void acl()
	{
		OpenFileDialog dialog = new OpenFileDialog { Filter = "SketchUp Files (*.skp)|*.skp" };
		if (dialog.ShowDialog() == DialogResult.OK)
		{
			Import(dialog.FileName);
		}
	}

	internal static void acm()
	{
		Help.ShowHelp(null, Path.Combine(Path.GetDirectoryName(typeof(Module1).Assembly.Location), "SKPImport.htm"));
	}

	internal static void Import(string fileName)
	{
		foreach (double[][] edge in SketchUp.Model.ReadEdges(fileName))
		{
			DesignCurve.Create(Window.ActiveWindow.Document.MainPart, CurveSegment.Create(ToMeters(edge[0]), ToMeters(edge[1])));
		}
	}

	private static Point ToMeters(double[] inches)
	{
		// Each coordinate is multiplied by 0.0254, so 100 inches becomes 2.54 meters; an array
		// shorter than three elements throws.
		return Point.Create(inches[0] * MetersPerInch, inches[1] * MetersPerInch, inches[2] * MetersPerInch);
	}

	internal unsafe static void aek(NativeValue* target, NativeValue* source)
	{
		*(int*)target = *(int*)source;
	}

	internal unsafe static void ael(NativeValue* target)
	{
		*(int*)target = 0;
	}
}
