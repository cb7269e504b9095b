// Setup step of the back office: writes its settings file AppDatabase.txt beside the program with the
// code's own writer (AppParameters.SaveDatabaseParameters: Globals.Encode with the install's key file
// BrandingItens.dll, which must be there first). Run with Mono's C# shell (see README):
//   MONO_IOMAP=all PROGRAM_DIR=<program folder> CONNECTION_STRING="<connection string>" \
//     csharp -r:<program folder>/time.track.utils.dll -r:<program folder>/time.track.logic.dll time.track/setup/AppDatabase.csx
// AppParameters' constructor reads and writes the files beside the entry program (here the C# shell),
// so the settings are set on an instance made without it, as the constructor would set them for the
// back office's folder.
var folder = Environment.GetEnvironmentVariable("PROGRAM_DIR");
var parameters = (time.track.logic.AppParameters)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(time.track.logic.AppParameters));
parameters.RootFolder = folder.TrimEnd('/') + "\\";
parameters.PathToExe = parameters.RootFolder + "time.track.exe";
parameters.SqlConnectionString = Environment.GetEnvironmentVariable("CONNECTION_STRING");
parameters.UseCloud = false;
parameters.Language = "PT";
parameters.SaveDatabaseParameters();
Console.WriteLine("AppDatabase.txt written in " + parameters.RootFolder);
