/*
 * Recursively walks every removable drive and records the paths of files marked hidden or system
 * in both FileTable and FileList. FScanner clears both before each scan, so they hold only the
 * latest run.
 */
using System.Data;
using System.IO;
namespace drvsc
{
	/// <summary>
	/// Summary description for DriveScan.
	/// </summary>
	public class DriveScan
	{
		public string[] Files;
		public string RDrive;
		public  System.Collections.ArrayList FileList=new System.Collections.ArrayList();
		SecurityEngine.FileAnalysis analysis=new SecurityEngine.FileAnalysis();
		public System.Data.DataTable FileTable=new DataTable();
		public void FScanner()
		{
			FileTable.Clear();
			FileList.Clear();
			DriveInfo[] drives = DriveInfo.GetDrives();			
			foreach (DriveInfo Drive in drives)
			{
				
				// Fixed, network and optical drives are skipped.
				if (Drive.DriveType==DriveType.Removable)
				{
					// With several removable drives, RDrive ends up holding the last one scanned.
					RDrive=Drive.ToString();
					ProcessDirectory(RDrive);
				}

			}
		}
		public void ProcessDirectory(string CurrentDir)
		{
			// Any exception, such as access denied, silently abandons the rest of this directory
			// and its subtree.
			try
			{
				//process Files
				foreach (string CurrentFile in Directory.GetFiles(CurrentDir))
				{
					ProcessFile(CurrentFile);
				}
				//process child Directories
				foreach (string CurrentChildDir in Directory.GetDirectories(CurrentDir))
				{
					ProcessDirectory(CurrentChildDir);
				}
			}
			catch{}
		}
		    
		public void ProcessFile(string input)
		{
			// The negated test is true when the file is hidden or system. A file that is only
			// hidden passes because its not-hidden clause fails.
			try
			{if(!(((File.GetAttributes(input) & FileAttributes.Hidden) != FileAttributes.Hidden)&&((File.GetAttributes(input) & FileAttributes.System) != FileAttributes.System)))
				{
					// The row is added before the list entry, so if this add throws, FileList also
					// misses the path.
					FileTable.Rows.Add(new object[]{input,"Suspecious",""});
					FileList.Add(input);
				}
			}
			catch{}

		}
	}
}
