#:project ../src/DiagramBuilder.csproj
// Does the Silverlight plug-in's part: starts App and prints its root visual.
using Quarato.XMS.Silverlight.DiagramBuilder;

App app = new App();
app.Start();
System.Console.WriteLine(app.RootVisual);
