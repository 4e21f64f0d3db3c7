/*
 * When constructed, searches every folder under the user's roaming application data
 * Mozilla\Firefox\Profiles directory for seven fixed user script file names, and stores the full
 * path of the first match for each in its own public field.
 */
using System;
using System.IO;

namespace MallLauncher
{
	class C_FindJsFile
	{
		/// <summary>
		/// Each Ff field keeps its initial value unless a matching file is found, including when
		/// the profiles directory does not exist.
		/// </summary>
		public String FfRakuten  = "";
		public String FfYahoo    = "";
		public String FfAmazon   = "";
		public String FfBidders  = "";
		public String FfPonpare  = "";
		public String FfGroupon  = "";
		public String FfColorMe  = "";
		
		#region コンストラクタ
		//--------------------------------------------------
		//コンストラクタ
		//--------------------------------------------------
		public C_FindJsFile()
		{
			//Firefox拡張
			FindFirefox();
		}
		#endregion
		
		#region Firefox
		//--------------------------------------------------
		//Firefox
		//--------------------------------------------------
		private void FindFirefox()
		{
			String dir_name;
			dir_name  = System.Environment.GetFolderPath(
						System.Environment.SpecialFolder.ApplicationData);
			// Backslashes are appended directly, so the path is built in Windows form.
			dir_name += "\\Mozilla\\Firefox\\Profiles";
			if(Directory.Exists(dir_name)){
				string[] fis;
		
				// AllDirectories searches every profile and all its subfolders, so one file name
				// can match in several profiles.
				fis = Directory.GetFiles(dir_name, "rakuten.user.js",
						SearchOption.AllDirectories);
				// Only the first path GetFiles returns is kept, and the order of matches is not
				// guaranteed.
				if(fis.Length > 0){
					FfRakuten = fis[0];
				}
				
				fis = Directory.GetFiles(dir_name, "yahoo.user.js",
						SearchOption.AllDirectories);
				if(fis.Length > 0){
					FfYahoo = fis[0];
				}
				
				fis = Directory.GetFiles(dir_name, "amazon.user.js",
						SearchOption.AllDirectories);
				if(fis.Length > 0){
					FfAmazon = fis[0];
				}
				
				fis = Directory.GetFiles(dir_name, "bidders.user.js",
						SearchOption.AllDirectories);
				if(fis.Length > 0){
					FfBidders = fis[0];
				}

				fis = Directory.GetFiles(dir_name, "ponpare.user.js",
						SearchOption.AllDirectories);
				if(fis.Length > 0){
					FfPonpare = fis[0];
				}
				fis = Directory.GetFiles(dir_name, "groupon.user.js",
						SearchOption.AllDirectories);
				if(fis.Length > 0){
					FfGroupon = fis[0];
				}
				fis = Directory.GetFiles(dir_name, "colorme.user.js",
						SearchOption.AllDirectories);
				if(fis.Length > 0){
					FfColorMe = fis[0];
				}
				
			}
		}
		#endregion
		
	}
}
