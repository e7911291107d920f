/*
 * Deletes a file after resetting its attributes and records the outcome as a row of FileTable;
 * VarifyTarget only checks that a file exists at the path.
 */
using System.IO;
namespace SecurityEngine
{
	/// <summary>
	/// Checks and removes the program that a drive's autorun.inf starts.
	/// </summary>
	public class FileAnalysis
	{
		public System.Data.DataTable FileTable=new System.Data.DataTable();
		public bool VarifyTarget(string Target)
		{
			return File.Exists(Target);
		}
		public bool Kill(string Target,int next)
		{
			bool deleted;
			try
			{
				// Resetting to Normal lets Delete remove a read-only file.
				File.SetAttributes(Target,FileAttributes.Normal);
				File.Delete(Target);
				deleted=true;
			}
			catch
			{
				deleted=false;
			}
			System.Data.DataRow row=FileTable.NewRow();
			row.ItemArray=new object[]{Target,"Autorun Threat",deleted?"Deleted":"Not deleted"};
			FileTable.Rows.InsertAt(row,next);
			return deleted;
		}
	}
}
