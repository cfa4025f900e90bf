/*
 * Compares a source and a destination directory and sorts their files into five buckets: copy new,
 * delete, normal overwrite, critical overwrite and identical. cAccountDiff keeps one
 * cAccountDiffProcedure per bucket, indexed by the nProcedure value. Add first walks the
 * destination to find files that have no source, then walks the source to classify the rest, and
 * finally asks every bucket to close the folder with a file-count line. Each bucket builds a text
 * report grouped under per-folder headers, which Details returns. cAccountPart and
 * cAccountPartFolder hold a plain list of folder descriptors.
 */
using Vok.Core.Access;
using System.Collections.Generic;
using System.Text;

namespace Vok.Core.User
{
	public class cAccountDiff{
		
        /// <summary>
        /// The numeric values also serve as positions in mProcedures, so they must stay contiguous
        /// from 0 and match the order in which the constructor creates the buckets.
        /// </summary>
        public enum nProcedure{
            CopyNew=0,
            Delete=1,
            OverwriteNormal=2,
            OverwriteCritical=3,
            Identical=4
        }
        
		/// <summary>
		/// Must equal the number of nProcedure values, because the constructor creates exactly this
		/// many buckets and Procedure indexes them by enum value.
		/// </summary>
		internal const int miPROCEDURE_COUNT=5;
		internal List<cAccountDiffProcedure> mProcedures=new List<cAccountDiffProcedure>(miPROCEDURE_COUNT);
        
        /// <summary>
        /// Creates bucket i with type (nProcedure)i, so mProcedures[(int)e].Type == e holds for
        /// every value.
        /// </summary>
        internal cAccountDiff(){
            for(int liProcedure=0;liProcedure<miPROCEDURE_COUNT;liProcedure++){
                mProcedures.Add(new cAccountDiffProcedure((nProcedure)liProcedure));
            }
        }
		
        /// <summary>
        /// Classifies one folder pair and then appends a count line per bucket. All entries from
        /// one call share vsFolderName, so each bucket gets them as one contiguous group under a
        /// single header.
        /// </summary>
        internal void Add(cUI vUI,string vsDirySrc,string vsDiryDest,bool vbSubFolders,string vsFolderName){
            int liTen=0;
            // Both roots end with a separator, so Substring(root.Length) below yields a path
            // relative to the root without a leading separator.
            vsDirySrc=gIO.WithDirSep(vsDirySrc);
            vsDiryDest=gIO.WithDirSep(vsDiryDest);
            bool lbSrcExist=gIO.DiryExists(vsDirySrc);
            bool lbDestExist=gIO.DiryExists(vsDiryDest);
            // Pass 1: a destination file with no counterpart in the source, or a missing source
            // root, is queued for deletion. Files present on both sides are left for pass 2. A
            // null or empty listing skips the pass.
            if(lbDestExist){
                string[] lsDestFiles=gIO.SecureGetFiles(vsDiryDest,"*.*",vbSubFolders);
                if(lsDestFiles!=null){
                    if(lsDestFiles.Length>0){
                        foreach(string lsDestFile in lsDestFiles){
                            string lsFolderFile=lsDestFile.Substring(vsDiryDest.Length);
                            string lsSrc=gIO.PthCombine(vsDirySrc,lsFolderFile);
                            if(!lbSrcExist || !gIO.FileExists(lsSrc)){
                                Procedure(nProcedure.Delete).Add(vsFolderName,vsDirySrc,vsDiryDest,lsFolderFile,vUI);
                            }
                            liTen++;
                            // Every tenth file, control goes to DoEvents with the long-loop/cancel
                            // reason, so the UI stays responsive during large scans.
                            if(liTen==10){
                                liTen=0;
                                gM.OS.DoEvents(cOS.nDoEventsReason.LongLoopGetCancel);
                            }
                        }
                    }
                }
            }
            // Pass 2 classifies source files. A missing destination gives CopyNew. A newer source
            // gives OverwriteNormal, e.g. source 10:00 and destination 09:00. An older source
            // gives OverwriteCritical. Equal times with equal size give Identical, and equal times
            // with different sizes give OverwriteCritical.
            if(lbSrcExist){
                string[] lsSrcFiles=gIO.SecureGetFiles(vsDirySrc,"*.*",vbSubFolders);
                if(lsSrcFiles!=null){
                    if(lsSrcFiles.Length>0){
                        foreach(string lsSrcFile in lsSrcFiles){
                            string lsFolderFile=lsSrcFile.Substring(vsDirySrc.Length);
                            string lsDest=gIO.PthCombine(vsDiryDest,lsFolderFile);
                            if(!lbDestExist || !gIO.FileExists(lsDest)){
                                Procedure(nProcedure.CopyNew).Add(vsFolderName,vsDirySrc,vsDiryDest,lsFolderFile,vUI);
                            }else{
                                System.DateTime ltSrc=System.IO.File.GetLastWriteTime(lsSrcFile);
                                System.DateTime ltDest=System.IO.File.GetLastWriteTime(lsDest);
                                if(ltSrc>ltDest){
                                    Procedure(nProcedure.OverwriteNormal).Add(vsFolderName,vsDirySrc,vsDiryDest,lsFolderFile,vUI);
                                }else if(ltSrc<ltDest){
                                    // Critical cases go through the overload so that the report
                                    // line shows both timestamps.
                                    Add(vUI,nProcedure.OverwriteCritical,vsFolderName,vsDirySrc,vsDiryDest,lsFolderFile,ltSrc,ltDest);
                                }else if(gIO.SecureFileSize(lsSrcFile)==gIO.SecureFileSize(lsDest)){
                                    Procedure(nProcedure.Identical).Add(vsFolderName,vsDirySrc,vsDiryDest,lsFolderFile,vUI);
                                }else{
                                    Add(vUI,nProcedure.OverwriteCritical,vsFolderName,vsDirySrc,vsDiryDest,lsFolderFile,ltSrc,ltDest);
                                }
                            }
                            liTen++;
                            if(liTen==10){
                                liTen=0;
                                gM.OS.DoEvents(cOS.nDoEventsReason.LongLoopGetCancel);
                            }
                        }
                    }
                }
            }
            // Every bucket is asked, but AppendFileCount writes only where this folder's header
            // was the last one written.
            foreach(cAccountDiffProcedure lProcedure in mProcedures){
                lProcedure.AppendFileCount(vsFolderName,vUI);
            }
        }
		
		/// <summary>
		/// Formats the relative path with the source and destination times through resource 6527
		/// before adding it. The result is only display text, not a usable path.
		/// </summary>
		internal void Add(cUI vUI,nProcedure veProcedure,
		string vsFolderName,string vsDirySrc,string vsDiryDest,
		string vsFolderFile,System.DateTime vtSrc,System.DateTime vtDest){
			vsFolderFile=gV.Tx(vUI.Res(6527,"~1 (Quelle: ~2 / Ziel: ~3)"),
               new string[]{vsFolderFile,gV.CultStr(vtSrc,true),gV.CultStr(vtDest,true)});
			Procedure(veProcedure).Add(vsFolderName,vsDirySrc,vsDiryDest,vsFolderFile,vUI);
		}
		
		public string Details(nProcedure veProcedure){
			return Procedure(veProcedure).Details;
		}
		
		public IEnumerable<cAccountDiffProcedure> Procedures{get{
			return mProcedures;
		}}
		
		/// <summary>
		/// Direct list lookup. This depends on the constructor's ordering invariant.
		/// </summary>
		internal cAccountDiffProcedure Procedure(nProcedure veProcedure){
			return mProcedures[(int)veProcedure];
		}
		
	}

	/// <summary>
	/// One bucket of the diff. It accumulates a readable report and the total number of entries
	/// across all folders.
	/// </summary>
	public class cAccountDiffProcedure{
		private cAccountDiff.nProcedure meType;
		public cAccountDiff.nProcedure Type{get{return meType;}}
		
		private StringBuilder msbFile;
		
		private int miFileCount;
		public int FileCount{get{return miFileCount;}}
		
		/// <summary>
		/// Counts entries since the last folder header and feeds the count line written by
		/// AppendFileCount.
		/// </summary>
		private int miFileCountInFolder;

		/// <summary>
		/// Starts as an empty string, so the first Add with any non-empty folder name writes a
		/// header.
		/// </summary>
		private string msLastFolderName;
		
		internal cAccountDiffProcedure(cAccountDiff.nProcedure veType){
			meType=veType;
			msbFile=new StringBuilder();
			miFileCount=0;
			msLastFolderName="";
		}
		
		/// <summary>
		/// A new folder name starts a header block: a blank-line separator if text already exists,
		/// the upper-cased name, then source and destination lines. The per-folder counter resets
		/// here. A folder name that comes back after a different one gets a second header.
		/// </summary>
		internal void Add(string vsFolderName,string vsDirySrc,string vsDiryDest,
		                  string vsFolderFile,cUI vUI){
			if(msLastFolderName!=vsFolderName){
				if(msbFile.Length>0){
					msbFile.Append("\r\n\r\n");
				}
				msbFile.AppendLine(vsFolderName.ToUpper());
				msbFile.AppendLine("");
				msbFile.AppendLine("* "+gV.Tx(vUI.Res(6528,"Quellordner: ~1"),new string[]{vsDirySrc}));
				msbFile.AppendLine("* "+gV.Tx(vUI.Res(6529,"Zielordner: ~1"),new string[]{vsDiryDest}));
				msbFile.AppendLine("");
				msLastFolderName=vsFolderName;
				miFileCountInFolder=0;
			}
			msbFile.AppendLine(vsFolderFile);
			miFileCount++;
			miFileCountInFolder++;
		}
		
		/// <summary>
		/// A bucket that received no entries for vsFolderName still carries an older folder name,
		/// so it returns and adds no line.
		/// </summary>
		internal void AppendFileCount(string vsFolderName,cUI vUI){
			if(msLastFolderName!=vsFolderName){
				return;
			}
			// Zero adds nothing, one uses the singular resource 6525, and n uses 6526 with n
			// formatted by CultStr; for example, 3 gives "(3 Dateien)".
			switch(miFileCountInFolder){
				case 0:
					break;
				case 1:
					msbFile.AppendLine(vUI.Res(6525,"(1 Datei)"));
					break;
				default:
					msbFile.AppendLine(gV.Tx(vUI.Res(6526,"(~1 Dateien)"),new string[]{gV.CultStr(miFileCountInFolder,true)}));
					break;
			}
		}
		
		public string Details{get{
			return msbFile.ToString();
		}}
		
	}

	/// <summary>
	/// Collects folder descriptors. HasCommonFolder checks whether any of them lies in the Common
	/// location.
	/// </summary>
	class cAccountPart{
		internal List<cAccountPartFolder> mFolders=new List<cAccountPartFolder>();
		
		public cAccountPart() : base(){
		}
		
		internal void Add(cFile.nLocation veLocation,cFile.nFolder veFolder,string vsName){
			mFolders.Add(new cAccountPartFolder(veLocation,veFolder,vsName));
		}
		
		internal bool HasCommonFolder{get{
			foreach(cAccountPartFolder lFolder in mFolders){
				if(lFolder.meLocation==cFile.nLocation.Common){
					return true;
				}
			}return false;
		}}
		
		internal int FolderCount{get{
			return mFolders.Count;
		}}
		
	}

	class cAccountPartFolder{
		internal cFile.nLocation meLocation;
		internal cFile.nFolder meFolder;
		internal string msName;
		
		internal cAccountPartFolder(cFile.nLocation veLocation,cFile.nFolder veFolder,string vsName){
			meLocation=veLocation;
			meFolder=veFolder;
			msName=vsName;
		}

	}
}
