/*
 * Builds the source file tree and the output folder layout for a batch run on a Windows Forms
 * wizard form. FillTree runs on a background thread and lists either a chosen folder or the files
 * picked in the open dialog. For a folder it recurses through ReadFolderStructure and keeps only
 * folders that hold files with one of the known suffixes. It adds every node on the UI thread
 * through Control.Invoke of AddNode, which hands the new node back in the shared field
 * addedNode. SortTreenodes then sorts and selects the tree on the UI
 * thread and clears the flag that Cancel sets. RunConversion walks srcDrawingFiles,
 * recreates each file's relative folder path under the output folder, hands every file to
 * ConvertFile, then reports the outcome and opens the output folder.
 */
#define TRIAL
#define lite 

#region NameSpaces
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using SautinSoft;
using Aspose.Diagram;
using System.Diagnostics;
using System.IO;
using System.Collections.Generic;
#endregion
namespace DOCXMigrator
{
	public partial class MainWindow : System.Windows.Forms.Form
	{		
		/// <summary>
		/// Runs over srcDrawingFiles in order. For each file it derives the source base, mirrors the
		/// file's folder path under the output folder text, and passes both to
		/// ConvertFile. A per-file error skips only that file: the file and the error go
		/// into the log, and the summary counts it. An error outside the loop shows its message in
		/// a plain message box.
		/// </summary>
		private void RunConversion()
		{
			try
			{
				// When iOutputFormat is 1 or 2, a PdfFocus instance is created
				// and given its Serial from the formatted Strings.code01. Any failure there is
				// ignored and the run continues.
				if (iOutputFormat ==1 || iOutputFormat ==2)
				{					
					try
					{
						pdfFocus = new PdfFocus();
						pdfFocus.Serial=Helper.FormatStr(Strings.code01) ;
					}
					catch
					{}
				}
				// baseCount is the length of the source base prefix; the relative path later
				// starts at baseCount+1, just past the separator that follows the base.
				int baseCount = strSourceDirectory.Length;
				string prevDir=string.Empty;
				string destCDir;
				int iFolderFileCount=0;
				int iFailed=0;
				for(int i=0;i<srcDrawingFiles.Count;i++)
				{
					// Held here, between files, while the closing warning is shown.
					resumeRun.WaitOne();
					try
					{
						// Checked once per file, so setting isStopRequested
						// stops the run before the next file; the same flag later picks the
						// closing message.
						if(isStopRequested)
						{
							break;
						}
						try
						{
							// With an empty strSourceBase the source base is
							// re-derived from each file. It is the text before the first
							// Strings.pipe separator found at index 3 or later, or else just the
							// first three characters. baseCount follows the new base.
							if(strSourceBase.Length==0)
							{
								int index=srcDrawingFiles[i].IndexOf(Helper.FormatStr(Strings.pipe),3);
								if(index!=-1)
								{
									string SrcStr=srcDrawingFiles[i].Substring(0,index);
									strSourceDirectory=SrcStr;
									baseCount=strSourceDirectory.Length;
								}
								else
								{
									strSourceDirectory=srcDrawingFiles[i].Substring(0,3);
									baseCount=strSourceDirectory.Length;
								}
							}
						}
						catch{}

						string fileName = String.Empty;
						// fileName becomes the name without its folder and, after the dot search
						// below, without its last extension; strParentFolder
						// receives the parent folder text.
						int iLastIndex = srcDrawingFiles[i].LastIndexOf(Path.DirectorySeparatorChar);						
						if(iLastIndex!=-1)
						{
							fileName=srcDrawingFiles[i].Substring(iLastIndex+1);																					
							strParentFolder=srcDrawingFiles[i].Substring(0,iLastIndex);
							string parentName=strParentFolder;
							// Parent text over 40 characters keeps only its last 40, prefixed with
							// Strings.code02; for a 55-character parent the first 15 characters
							// are removed.
							if(parentName.Length>40)
							{
								
								parentName=parentName.Remove(0,parentName.Length-40);
								parentName=Strings.code02 +parentName;
							}
							strParentFolder=parentName;
							
							iLastIndex=fileName.LastIndexOf('.');						
							if(iLastIndex!=-1)
								fileName=fileName.Substring(0,iLastIndex);
						}
						string destDir=String.Empty;
						string baseDir=String.Empty;
						// The destination root is the output folder text, the Strings.pipe
						// separator and the last segment of the source base, so a base of
						// C:\Data\In ends the root in In. A base without a separator uses the
						// output folder itself. Errors creating the root are ignored.
						iLastIndex = strSourceDirectory.LastIndexOf(Path.DirectorySeparatorChar);
						if(iLastIndex!=-1)
						{
							baseDir=strSourceDirectory.Substring(iLastIndex+1);	
							destDir=baseDir;
							try
							{
								destDir=tb_Dest.Text+Helper.FormatStr(Strings.pipe)+destDir;
								if(!Directory.Exists(destDir))
								{			
									Directory.CreateDirectory(destDir);
								}
							}
							catch
							{}
							
						}
						else
						{
							destDir=tb_Dest.Text;
						}
						
						string srcPath;
						// srcPath is the file path relative to the base. For base C:\Data\In
						// (length 10) and file C:\Data\In\A\B\x.vsd, srcPath is A\B\x.vsd. The
						// loop then appends A and B to destDir, creating each missing level, and
						// stops at x.vsd, which has no separator. A path shorter than baseCount+1
						// characters throws here and is skipped.
						srcPath=srcDrawingFiles[i].Substring(baseCount+1);
						iLastIndex = strSourceDirectory.LastIndexOf(Path.DirectorySeparatorChar);
						if(iLastIndex!=-1)
						{
							
							while(iLastIndex!=-1)
							{
								iLastIndex=srcPath.IndexOf(Path.DirectorySeparatorChar);
								if(iLastIndex!=-1)
								{							
									destCDir=srcPath.Substring(0,iLastIndex);							
									if(!Directory.Exists(destDir+Helper.FormatStr(Strings.pipe)+destCDir))
									{			
										destDir=destDir+Helper.FormatStr(Strings.pipe)+destCDir;
										Directory.CreateDirectory(destDir);
									}
									else
										destDir=destDir+Helper.FormatStr(Strings.pipe)+destCDir;																
									srcPath=srcPath.Remove(0,iLastIndex+1);
								}
								else
								{
									break;
								}
							}
						}

						// iFolderFileCount counts files within the same parent folder: for files in D1, D1, D2
						// it becomes 1, 2, 1. The first file (empty prevDir) and each repeat
						// increment it, and a folder change resets it to 1. A path without a
						// separator uses the loop index instead.
						string currDir=String.Empty;										
						int currIndex = srcDrawingFiles[i].LastIndexOf(Path.DirectorySeparatorChar);	
						if(currIndex!=-1)
						{							
							currDir=srcDrawingFiles[i].Substring(0,currIndex);
							if(currDir==prevDir || prevDir.Length==0)
								iFolderFileCount=iFolderFileCount+1;
							else
								iFolderFileCount=1;
							prevDir=currDir;							
						}
						else
							iFolderFileCount=i;
						
						// Hands the counter, the mode in iOutputFormat, the
						// mirrored destination folder and the full source path to
						// ConvertFile.
						ConvertFile(iFolderFileCount,iOutputFormat,destDir,srcDrawingFiles[i], "");
					}		
					catch(Exception ex)
					{
						iFailed=iFailed+1;
						try
						{
							File.AppendAllText(strLogPath, srcDrawingFiles[i]+": "+ex.Message+Environment.NewLine);
						}
						catch{}
					}
				}

				// The summary depends on whether isStopRequested stopped the
				// run, counts the files that failed, and always ends with the trimmed output
				// folder. It is shown after DisplayWindows, followed by an extra notice when
				// cf69a273b9202c784fc43149a158f16d4 is set.
				String Msg;
				if (isStopRequested)
					Msg=Strings.code03;
				else 
					Msg=Strings.code04;
				if (iFailed>0)
					Msg=Msg+Strings.code14+iFailed;
					
				Msg=Msg+Strings.code05+tb_Dest.Text.Trim() ;
				string strDestDirLoc=tb_Dest.Text;
				DisplayWindows();
				TopMostMessageBox.Show(Msg, strCaption);
				if(cf69a273b9202c784fc43149a158f16d4)
				{
					Msg=Strings.code06;
					TopMostMessageBox.Show(Msg,strCaption);
				}	
						// Strings.code07 is started with the output folder as its argument, only
						// when that folder exists. The folder is quoted so that its separators and
						// spaces reach the program whole.
						if (System.IO.Directory.Exists(strDestDirLoc)==true)
						{
							Process.Start(Strings.code07,"\""+strDestDirLoc+"\"" );
						}
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}

		/// <summary>
		/// Returns the text before the last Strings.pipe separator, so a, b and c joined by that
		/// separator give a and b joined by it; text without the separator comes back unchanged.
		/// </summary>
		private string TrimLastSegment(string stringToTrim)
		{
			string strRetValue;
			int iLastIndex = stringToTrim.LastIndexOf(Helper.FormatStr(Strings.pipe));				

			if(iLastIndex!=-1)
			{
				strRetValue=stringToTrim.Substring(0,iLastIndex);
			}
			else
				strRetValue=stringToTrim;
			return strRetValue;
		}

		private void MenuItem3_Click(object sender, System.EventArgs e)
		{
		}

		private void ClearButton_Click(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Closing while the thread in conversionThread is alive is refused. The
		/// thread is held before its next file while the warning is shown, let go afterwards, and
		/// the close cancelled.
		/// </summary>
		private void MainWindow_Closing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{		
			string confirmMessage;
			MessageBoxButtons messageButtons;

			try
			{
				try
				{								
					if(conversionThread!=null)
					{										
						if(conversionThread.IsAlive)
						{						
							if(conversionThread!=null)
								resumeRun.Reset();
							confirmMessage=Strings.code08;
				
							messageButtons=MessageBoxButtons.OK;

							MessageBox.Show(confirmMessage,strCaption,
								messageButtons,MessageBoxIcon.Exclamation);		

							if(conversionThread!=null)
								resumeRun.Set();
	
							e.Cancel=true;
							return;
						}
					}
				}
				catch
				{
				}
				// With no live thread, or if checking it threw, the user is asked Yes/No. Yes
				// kills the current process at once rather than letting the close proceed, and No
				// cancels the close.
				confirmMessage=Strings.code09;
				
				messageButtons=MessageBoxButtons.YesNo;

			
				DialogResult dResult1=MessageBox.Show(confirmMessage,strCaption,
					messageButtons,MessageBoxIcon.Question);		

				if(dResult1==DialogResult.Yes)
				{
					Process.GetCurrentProcess().Kill();
				}
				else
					e.Cancel=true;
			}
			catch
			{
			}
		}

		private void chkusesamepath_CheckedChanged(object sender, System.EventArgs e)
		{
			// Runs only while the check box chkusesamepath is visible.
			if (chkusesamepath.Visible ==true)
			{
				// Checked puts the output beside the source: the part of strSourceDirectory before
				// its last directory separator, so C:\Data\In gives C:\Data. It also disables
				// btn_SelectDestinationPath.
				if(chkusesamepath.Checked)
				{	
					int index=strSourceDirectory.LastIndexOf(Path.DirectorySeparatorChar);
					if(index!=-1)
					{
						tb_Dest.Text=strSourceDirectory.Substring(0,index);
					}
					else
						tb_Dest.Text=strSourceDirectory;
					strDestinationKind=Strings.code10;
					btn_SelectDestinationPath.Enabled=false;
				}
				else
				{
					// Unchecked proposes a Desktop path ending in Strings.code12 and the current
					// time formatted by Strings.code11, so the name changes with the time, and
					// re-enables btn_SelectDestinationPath.
					string dt=DateTime.Now.ToString(Strings.code11);
					String desktopLoc= Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
					desktopLoc=desktopLoc+Strings.code12+dt;
					tb_Dest.Text=desktopLoc;
					strDestinationKind=Strings.code10;
					btn_SelectDestinationPath.Enabled=true;
				}
			}
		}

		private void ReadLog_Click(object sender, System.EventArgs e)
		{
			try
			{									
				// Strings.code07 is started only if a file by that name exists, with
				// strLogPath as its argument. WaitForExit blocks the UI
				// thread until that process ends, and any error is ignored.
				if(File.Exists(Strings.code07 ))
				{					
					Process process=Process.Start(Strings.code07, strLogPath);
					process.WaitForExit();

					bool isWindows = IsWindows();
					bool GetFileType = LogHasExtension();
				}
			}
			catch{}
		}
		
		private void linkLabel2_LinkClicked(object sender, System.EventArgs e)
		{
			// With the .NET Framework default of UseShellExecute, Strings.code13 is opened through
			// the shell, so it need not be an executable.
			Process.Start(new ProcessStartInfo(Strings.code13) );
		}
		
		private void browseFile_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Any result but Cancel sets isFileMode, which switches
				// FillTree to file-list mode, and shows the folder of the first chosen file in
				// tb_Source. An exception hides
				// lbl_Wait.
				DialogResult openFileDialogBrowseResult=openFileDialogBrowse.ShowDialog();
				if(openFileDialogBrowseResult!=DialogResult.Cancel)
				{						
					isFileMode=true;					
					System.String[] fileNames = openFileDialogBrowse.FileNames;					
					System.Int32 size = fileNames.GetLength(0);					
					if (size>0)
					{	
						int index;
						index=fileNames[0].LastIndexOf(Path.DirectorySeparatorChar);						
						if(index!=-1)
						{
							string path=fileNames[0].Substring(0,index);								
							tb_Source.Text=path;
						}
					}					
					StartFillTree();
				}		
			}
			catch
			{
				lbl_Wait.Visible=false;
			}			
		}

		// Member function
        public void AddNode(TreeNode treeNodes,string strSource,Int32 iImage,Int32 yImage)
		{			
			// Runs on the UI thread through Control.Invoke and shows the node text plus
			// Strings.exclaim in lbl_CurrentNode. It leaves the new node in
			// addedNode, which callers read right after Invoke returns, so
			// adds must not overlap.
			lbl_CurrentNode.Text=strSource+ Strings.exclaim;
            // On an empty tree the node becomes the selected, focused root and treeNodes is
            // ignored, which is why FillTree passes null for the machine-name node. Once a node
            // exists, treeNodes must be a real parent. Key and text are both strSource; the calls
            // here use image 0 for the machine, 2 for folders and 23 for files.
            if(treeView.Nodes.Count==0)
            {
                addedNode=treeView.Nodes.Add(strSource,strSource,iImage,yImage);		
                treeView.SelectedNode=treeView.Nodes[0];
                treeView.Focus();  

            }
            else
            {                  
                addedNode=treeNodes.Nodes.Add(strSource,strSource,iImage,yImage);		
            }
			treeView.ExpandAll();			            
		}
		/// <summary>
		/// Delegate matching AddNode, so worker code can call it through Control.Invoke on the tree.
		/// </summary>
		public delegate void Add(TreeNode treeNodes, string strSource, Int32 iImage, Int32 yImage);
		/// <summary>
		/// Parameterless delegate that SortTreenodes uses to re-invoke itself on the UI thread.
		/// </summary>
		public delegate void _FillTree();
        /// <summary>
        /// Adds under treeNodes the files directly in strPath whose names end with one of the
        /// thirteen Strings suffixes. It then adds each subfolder holding such a file anywhere
        /// below it and recurses into that folder with its new node, so folders without a match are
        /// left out. Every loop polls isFillCancelled, so Cancel stops the walk.
        /// An error in one subfolder skips only that folder, while an error listing strPath ends
        /// this level.
        /// </summary>
        void ReadFolderStructure(String strPath, TreeNode treeNodes)
        {
            try
            {

                string fileName = string.Empty;
                string[] strDestinationFiles = Directory.GetFiles(strPath, Strings.star, SearchOption.TopDirectoryOnly);

                for (int i = 0; i < strDestinationFiles.Length; i++)
                {
                    if (isFillCancelled)
                    {

                        break;
                    }
                    fileName = strDestinationFiles[i];

                    // Names are lowercased before EndsWith, so a suffix in Strings matches only if
                    // it is itself lower case.
                    if (fileName.ToLower().EndsWith(Strings.one) || fileName.ToLower().EndsWith(Strings.two) ||

                          fileName.ToLower().EndsWith(Strings.three) || fileName.ToLower().EndsWith(Strings.four) ||

                              fileName.ToLower().EndsWith(Strings.five) || fileName.ToLower().EndsWith(Strings.six) ||

                              fileName.ToLower().EndsWith(Strings.seven) || fileName.ToLower().EndsWith(Strings.eight) ||

                              fileName.ToLower().EndsWith(Strings.nine) || fileName.ToLower().EndsWith(Strings.ten) ||

                              fileName.ToLower().EndsWith(Strings.eleven) || fileName.ToLower().EndsWith(Strings.twelve) ||

                              fileName.ToLower().EndsWith(Strings.thirteen))
                    {
                        string destFName = string.Empty;
                        int index = fileName.LastIndexOf(Path.DirectorySeparatorChar);
                        if (index != -1)
                        {
                            destFName = fileName.Substring(index + 1);
                        }


                        // Invoke blocks until AddNode has added the file node on the UI thread.
                        treeView.Invoke(new Add(AddNode), new object[] { treeNodes, destFName, 23, 23 });
                    }
                }
                fileName = string.Empty;
                string[] strDestinationDirs = Directory.GetDirectories(strPath, Strings.starstar, SearchOption.TopDirectoryOnly);
                for (int i = 0; i < strDestinationDirs.Length; i++)
                {
                    if (isFillCancelled)
                    {
                        break;
                    }
                    fileName = strDestinationDirs[i];

                    string destFName = string.Empty;
                    int index = fileName.LastIndexOf(Path.DirectorySeparatorChar);
                    if (index != -1)
                    {
                        destFName = fileName.Substring(index + 1);
                    }
                    try
                    {
                        // The all-levels search is only a yes/no test that stops at the first
                        // matching file. The folder is shown and entered only then, and the
                        // recursive call lists its subtree again.
                        string[] ChkstrDestinationFiles = Directory.GetFiles(fileName, Strings.star, SearchOption.AllDirectories);
                        if (ChkstrDestinationFiles.Length != 0)
                        {
                            bool bHasDrawing = false;
                            for (int j = 0; j < ChkstrDestinationFiles.Length; j++)
                            {
                                if (isFillCancelled)
                                {
                                    break;
                                }
                                string strFileName = ChkstrDestinationFiles[j];
                                if (strFileName.ToLower().EndsWith(Strings.one) || strFileName.ToLower().EndsWith(Strings.two) ||

                                        strFileName.ToLower().EndsWith(Strings.three) || strFileName.ToLower().EndsWith(Strings.four) ||

                                            strFileName.ToLower().EndsWith(Strings.five) || strFileName.ToLower().EndsWith(Strings.six) ||

                                            strFileName.ToLower().EndsWith(Strings.seven) || strFileName.ToLower().EndsWith(Strings.eight) ||

                                            strFileName.ToLower().EndsWith(Strings.nine) || strFileName.ToLower().EndsWith(Strings.ten) ||

                                            strFileName.ToLower().EndsWith(Strings.eleven) || strFileName.ToLower().EndsWith(Strings.twelve) ||

                                            strFileName.ToLower().EndsWith(Strings.thirteen))
                                {
                                    bHasDrawing = true;
                                    break;
                                }
                            }
                            if (bHasDrawing)
                            {
                                treeView.Invoke(new Add(AddNode), new object[] { treeNodes, destFName, 2, 2 });
                                TreeNode trCurrent = addedNode;
                                ReadFolderStructure(fileName, trCurrent);
                            }
                        }
                    }
                    catch
                    {

                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Builds the source tree on the background thread in one of two modes chosen by
        /// isFileMode. Both modes start with the machine-name root and a
        /// source-folder node below it, and both end in SortTreenodes. Any exception skips the sort
        /// and leaves the partly built tree.
        /// </summary>
        public void FillTree()
        {

            try
            {
                // Folder mode: the tree is read from the path in
                // tb_Source, while the folder node shows
                // strSourceDirectory.
                if (!isFileMode)
                {
                    treeView.Invoke(new Add(AddNode), new object[] { null, Environment.MachineName, 0, 0 });                                   
                    
                    TreeNode currNode = addedNode;
                    treeView.Invoke(new Add(AddNode), new object[] { currNode, strSourceDirectory, 2, 2 });                    
                    
                    currNode = addedNode;

                    ReadFolderStructure(tb_Source.Text, currNode);          
                                                 
                    SortTreenodes();

                }        
                else
                {                                                            
                    // File mode: strSourceDirectory is reset to the folder of the first chosen
                    // file, and every chosen file is listed flat under that one folder node.
                    string fileName=String.Empty;
                    System.String[] fileNames = openFileDialogBrowse.FileNames;					
                    System.Int32 size = fileNames.GetLength(0);					
                    if (size>0)
                    {	
                        int index;
                        index=fileNames[0].LastIndexOf(Path.DirectorySeparatorChar);						
                        
                        if(index!=-1)
                        {
                            strSourceDirectory=fileNames[0].Substring(0,index);
                            treeView.Invoke(new Add(AddNode), new object[] { null, Environment.MachineName, 0, 0 });

                            TreeNode currNode = addedNode;
                            treeView.Invoke(new Add(AddNode), new object[] { currNode, strSourceDirectory, 2, 2 });

                            currNode = addedNode;
                            
                            for(int i=0;i<size;i++)
                            {
                                fileName=fileNames[i];								

                                string destFName=string.Empty;								

                                index = fileName.LastIndexOf(Path.DirectorySeparatorChar);									
                                if(index!=-1)
                                {								
                                    destFName = fileName.Substring(index+1);
                                }
                                // A name longer than five characters whose last five equal
                                // Strings.mailmsg has that ending removed. A name of exactly five
                                // characters is kept whole.
                                if(destFName.Length>5)
                                {
                                    string destFileExtn=destFName.Substring(destFName.Length-5,5);
                                    if(destFileExtn==Strings.mailmsg)
                                        destFName=destFName.Substring(0,destFName.Length-5);
                                }		
                                treeView.Invoke(new Add(AddNode), new object[] { currNode, destFName, 23, 23 });    

                                
                            }						
                        }
                        // The first chosen file becomes the dialog's FileName and is stored in
                        // strTreeRootPath, which SortTreenodes then overwrites.
                        openFileDialogBrowse.FileName = fileNames[0];
                        strTreeRootPath=openFileDialogBrowse.FileName;
                        SortTreenodes();	
                    }
                }       
                
            }
            catch(System.Exception)
            {					
            }
        }
		/// <summary>
		/// Works only on the UI thread; called from the worker it re-invokes itself synchronously
		/// through _FillTree. It hides btn_CancelFill and
		/// lbl_Wait and clears the cancel flag, so the next fill starts
		/// uncancelled. After sorting it stores the root's FullPath in
		/// strTreeRootPath, or strSourceDirectory when the tree is empty.
		/// </summary>
		private void SortTreenodes()
		{
			try
			{
				if(!treeView.InvokeRequired)
				{										

					btn_CancelFill.Visible=false;
					isFillCancelled=false;
					lbl_Wait.Visible=false;
					treeView.Sort();
					if(treeView.Nodes.Count>0)
					{
						strTreeRootPath=treeView.Nodes[0].FullPath;						
						treeView.ExpandAll(); 
						treeView.SelectedNode=treeView.Nodes[0];
						treeView.Focus(); 
					}		
					else
					{
						strTreeRootPath=strSourceDirectory;														
						treeView.ExpandAll(); 
						
						treeView.Focus(); 
					}
					
				}
				else
				{
					_FillTree c = new _FillTree(SortTreenodes);
					this.Invoke(c);
				}			
			}
			catch{}
		}
		
		/// <summary>
		/// Sets isFillCancelled, which ReadFolderStructure polls; answering No
		/// clears it, which also withdraws an earlier Yes not yet seen.
		/// </summary>
		private void Cancel(object sender, EventArgs e)
		{
			DialogResult result = MessageBox.Show(Strings.msg_cancel_Process, strCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
			if (result == DialogResult.Yes)
				isFillCancelled = true;
			else
				isFillCancelled= false;

		}
		
		/// <summary>
		/// BackgroundWorker DoWork handler; exceptions are swallowed, so the worker never completes
		/// with an Error.
		/// </summary>
		private void FillTreeBackgroundThread(object sender, DoWorkEventArgs e)
		{
			try { FillTree(); } catch { }
		}

		/// <summary>
		/// Empties the tree and fills it on the BackgroundWorker; the waiting sign and the cancel
		/// button show until SortTreenodes hides them.
		/// </summary>
		private void StartFillTree()
		{
			treeView.Nodes.Clear();
			lbl_Wait.Visible=true;
			btn_CancelFill.Visible=true;
			backgroundWorker1.RunWorkerAsync();
		}

		/// <summary>
		/// Adds desktopNode as a top-level node, then expands the first top
		/// node and its first child. These are the added node only on an empty tree, and a first
		/// node without children throws.
		/// </summary>
		private void AddStructure()
		{
			treeView.Nodes.Add(desktopNode);
			treeView.Nodes[0].Expand();

			treeView.Nodes[0].Nodes[0].Expand();
		}

		/// <summary>
		/// MessageBox takes a top-most form as its owner, so the box is shown above other windows.
		/// The shorter overloads default to an empty title and an OK button.
		/// </summary>
		public static class TopMostMessageBox
		{
			public static DialogResult Show(string message)
			{
				return Show(message, string.Empty, MessageBoxButtons.OK);
			}
			public static DialogResult Show(string message, string title)
			{
				return Show(message, title, MessageBoxButtons.OK);
			}
			public static DialogResult Show(string message, string title, MessageBoxButtons buttons)
			{
				Form topmostForm = new Form();
				// Create a TopMost Form to act as the owner of the MessageBox
				topmostForm.Size = new System.Drawing.Size(1, 1);
				topmostForm.StartPosition = FormStartPosition.Manual;
				// The 1x1 owner is placed from the virtual-screen bounds plus 10 pixels, using
				// Bottom for X and Right for Y. It is disposed as soon as the box returns.
				System.Drawing.Rectangle rect = SystemInformation.VirtualScreen;
				topmostForm.Location = new System.Drawing.Point(rect.Bottom+10, rect.Right+10);
				topmostForm.Show();
				topmostForm.Focus();
				topmostForm.BringToFront();
				topmostForm.TopMost = true;
				
				DialogResult result = MessageBox.Show(topmostForm, message, title, buttons);
				topmostForm.Dispose(); // Clean up the form.
				return result;
			}
		}

		/// <summary>
		/// Delegate signatures for void methods taking nothing or one int, usable with
		/// Control.Invoke like Add and _FillTree.
		/// </summary>
		private delegate void ScreenCallback(int iScreenNo);
		private delegate void RefreshCallback();
		private delegate void ResetCallback();
		
		private delegate void TotalCallback(int Total);
		private delegate void CountCallback(int Total);
		private delegate void SortCallback();
	}
}
