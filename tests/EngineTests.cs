/*
 * Each test runs against its own temporary folder, created in the constructor and removed
 * recursively in Dispose, so files written by one test do not reach another. Helpers give the
 * engine's tables the Threat, Type and Status columns and pull the open= target out of an
 * autorun.inf text, joined onto the folder path.
 */
using System.IO;
using Xunit;
namespace Security.Tests
{
	/// <summary>
	/// Drives the engine as MainWindow joins it, on a folder that stands for a USB drive.
	/// </summary>
	public class EngineTests : System.IDisposable
	{
		/// <summary>
		/// The trailing separator lets paths be formed by plain concatenation, as in
		/// Drive+"autorun.inf".
		/// </summary>
		readonly string Drive=Path.Combine(Path.GetTempPath(),Path.GetRandomFileName())+Path.DirectorySeparatorChar;
		public EngineTests()
		{
			Directory.CreateDirectory(Drive);
		}
		public void Dispose()
		{
			Directory.Delete(Drive,true);
		}
		// as MainWindow's constructor does
		static void AddColumns(System.Data.DataTable table)
		{
			table.Columns.Add("Threat",typeof(string));
			table.Columns.Add("Type",typeof(string));
			table.Columns.Add("Status",typeof(string));
		}
		// as MainWindow.AutorunFinder reads the drive's autorun.inf
		string AutorunTarget(string autorun)
		{
			File.WriteAllText(Drive+"autorun.inf",autorun);
			foreach (string line in File.ReadLines(Drive+"autorun.inf"))
			{
				if (line.Contains("open="))
				{
					// Only the first line containing open= counts; removing the key leaves the
					// program name, so open=virus.exe gives Drive+virus.exe, and no match returns
					// null.
					return Drive+line.Replace("open=","");
				}
			}
			return null;
		}
		[Fact]
		public void AnalyseListsOnlyHiddenFiles()
		{
			drvsc.DriveScan scan=new drvsc.DriveScan();
			AddColumns(scan.FileTable);
			File.WriteAllText(Drive+"readme.txt","visible");
			Directory.CreateDirectory(Drive+"sub");
			string hidden=Path.Combine(Drive+"sub",".payload.exe");
			File.WriteAllText(hidden,"hidden");
			File.SetAttributes(hidden,File.GetAttributes(hidden)|FileAttributes.Hidden);
			scan.ProcessDirectory(Drive);
			// a reader without media, or a folder the scan may not read, is passed over
			scan.ProcessDirectory(Drive+"no media");
			Assert.Equal(new object[]{hidden},scan.FileList.ToArray());
			Assert.Single(scan.FileTable.Rows);
			// A listed file gets an empty Status.
			Assert.Equal(new object[]{hidden,"Suspecious",""},scan.FileTable.Rows[0].ItemArray);
		}
		[Fact]
		public void RescanDropsTheListOfTheLastScan()
		{
			drvsc.DriveScan scan=new drvsc.DriveScan();
			AddColumns(scan.FileTable);
			File.WriteAllText(Drive+".payload.exe","hidden");
			scan.ProcessDirectory(Drive);
			scan.FScanner();
			// After FScanner, list and table must be the same size, and the file from the earlier
			// ProcessDirectory call must be gone from the list.
			Assert.Equal(scan.FileTable.Rows.Count,scan.FileList.Count);
			Assert.DoesNotContain(Drive+".payload.exe",scan.FileList.ToArray());
		}
		[Fact]
		public void PrimaryScanDeletesTheAutorunProgram()
		{
			SecurityEngine.FileAnalysis analysis=new SecurityEngine.FileAnalysis();
			AddColumns(analysis.FileTable);
			File.WriteAllText(Drive+"virus.exe","payload");
			File.SetAttributes(Drive+"virus.exe",FileAttributes.ReadOnly|FileAttributes.Hidden);
			string target=AutorunTarget("[autorun]\nicon=drive.ico\nopen=virus.exe\n");
			Assert.True(analysis.VarifyTarget(target));
			// The row count before Kill is the index where its result row lands.
			int next=analysis.FileTable.DefaultView.Count;
			Assert.True(analysis.Kill(target,next));
			Assert.False(File.Exists(target));
			Assert.Equal(new object[]{target,"Autorun Threat","Deleted"},analysis.FileTable.Rows[next].ItemArray);
		}
		[Fact]
		public void NoThreatWhereTheAutorunProgramIsMissing()
		{
			SecurityEngine.FileAnalysis analysis=new SecurityEngine.FileAnalysis();
			// No columns are added because VarifyTarget touches no table.
			Assert.False(analysis.VarifyTarget(AutorunTarget("[autorun]\nopen=missing.exe\n")));
		}
		[Fact]
		public void KillReportsATargetItCannotDelete()
		{
			SecurityEngine.FileAnalysis analysis=new SecurityEngine.FileAnalysis();
			AddColumns(analysis.FileTable);
			// A directory named like a program makes File.Delete fail, so Kill records Not
			// deleted.
			Directory.CreateDirectory(Drive+"folder.exe");
			Assert.False(analysis.Kill(Drive+"folder.exe",0));
			Assert.True(Directory.Exists(Drive+"folder.exe"));
			Assert.Equal("Not deleted",analysis.FileTable.Rows[0]["Status"]);
		}
	}
}
