// Stand-in for the version builds applications\x_Drawer_<ver>.exe that the launcher starts, each
// another program: started under any such name, it appends its own file name to started.txt in
// its working folder and exits.
using System.IO;
using System.Reflection;

class x_Drawer
{
	static void Main()
	{
		File.AppendAllText("started.txt", Path.GetFileName(Assembly.GetEntryAssembly().Location) + "\n");
	}
}
