/*
 * Checks that the add-in's ribbon names four registered commands, each with an image, and that
 * Import adds one meter-scaled curve per non-blank edge line to the main part.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using OBDEDEX.SKPImport;
using SpaceClaim.Api.V4;
using Xunit;

public class Tests
{
    [Fact]
    public void EveryRibbonButtonNamesACommandWithAnImage()
    {
        AddIn addIn = new AddIn();
        Assert.True(addIn.Connect());
        addIn.Initialize();
        IEnumerable<XAttribute> commands = XDocument.Parse(addIn.GetCustomUI()).Descendants().Attributes("command");
        Assert.Equal(4, commands.Count());
        Assert.All(commands, command => Assert.NotNull(Command.GetCommand(command.Value).Image));
    }

    [Fact]
    public void ImportAddsEachEdgeAsACurveInMeters()
    {
        string fileName = Path.GetTempFileName();
        File.WriteAllText(fileName, "0 0 0 100 0 0\n\n1 2 3 4 5 6\n");
        List<DesignCurve> curves = Window.ActiveWindow.Document.MainPart.Curves;
        // The main part is reached through the static active window, so curves left by an earlier
        // run would shift the indices checked below.
        curves.Clear();
        Module1.Import(fileName);
        // The blank line yields no curve, so two remain. The first ends at X 100 × 0.0254 = 2.54,
        // and the second ends at Z 6 × 0.0254 = 0.1524, both checked to nine places.
        Assert.Equal(2, curves.Count);
        Assert.Equal(2.54, curves[0].Shape.EndPoint.X, 9);
        Assert.Equal(0.1524, curves[1].Shape.EndPoint.Z, 9);
    }
}
