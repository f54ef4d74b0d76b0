/*
 * Main window of a launcher that starts entries from a local package list and keeps the program,
 * that list and the files each package names in step with the cdn base URL. Hovering a panel shows
 * a hint in infoLabel. Clicking start parses packages.txt and launches a command, while clicking
 * update runs updatePkg on a worker thread. The worker writes update_running, update_stop,
 * updaterText and package, and UpdateTimerTick polls them on the UI thread to refresh the label
 * and re-enable controls. loadFile and the MD5 checks handle all downloading and checking inside
 * the working directory.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Security;
using System.Text;
using System.Threading;
using System.Reflection;
using System.Windows.Forms;


namespace sel
{
	public partial class MainForm : Form
	{

		
		void startPanel_MouseEnter(object sender, EventArgs e)
		{
			startMarkPanel.Visible=true;
			infoLabel.Text="start a package";
		}
		
		void startPanel_MouseLeave(object sender, EventArgs e)
		{
			startMarkPanel.Visible=false;
			infoLabel.Text="";
		}

		void startPanel_Click(object sender, EventArgs e)
		{
			// Launching is refused while update_running is set; the worker clears that flag when
			// it finishes or fails.
			if (update_running){		
				if (MessageBox.Show("You can not start packages while the update-process is running\nDo you like to open the calsaroe website instead?","Sorry!",MessageBoxButtons.YesNo)==DialogResult.Yes){
					Process.Start("https://calsaro.com");
				}
			}else{
				if(File.Exists("./packages.txt")){
					String[] packagelist=File.ReadAllLines("./packages.txt");
					// Three parallel arrays grow by one per accepted line, so index i in each
					// describes the same package. A line such as name;cmd;desc yields one entry,
					// while blank lines and lines with any other field count are skipped.
					string[] pack_name = new string[0];
					string[] pack_cmd = new string[0];
					string[] pack_desc = new string[0];
					foreach(String p in packagelist){
						if(p!=""){
							var fields = p.Split(';');
							if (fields.Length == 3){
								Array.Resize(ref pack_name,pack_name.Length+1);
								pack_name[pack_name.Length - 1]=fields[0];
								Array.Resize(ref pack_cmd,pack_name.Length);
								pack_cmd[pack_cmd.Length - 1]=fields[1];
								Array.Resize(ref pack_desc,pack_name.Length);
								pack_desc[pack_desc.Length - 1]=fields[2];
							}
						}
					}
					// With exactly one package it starts at once without a chooser, and forward
					// slashes in the command become backslashes. If no line was accepted, even
					// though the file exists, the user is told to update.
					if (pack_name.Length==1){
						Process.Start(pack_cmd[0].Replace("/","\\"));				
					}else if (pack_name.Length>1){
						PackageSelectForm pf=new PackageSelectForm(pack_name,pack_cmd,pack_desc);
						if (pf.ShowDialog()==DialogResult.OK){
							Process.Start(pf.cmd.Replace("/","\\"));				
						}
					}else{
						MessageBox.Show("package-database is empty - please run the update!");
					}
				}else{
					MessageBox.Show("Could not find the package-database - please run the update!");
				}
			}
		}
		void updatePanel_MouseEnter(object sender, EventArgs e)
		{
			updateMarkPanel.Visible=true;
			infoLabel.Text="update package data";
		}
		
		void updatePanel_MouseLeave(object sender, EventArgs e)
		{
			updateMarkPanel.Visible=false;
			infoLabel.Text="";
		}
		public MainForm()
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
			
			// The label shows the assembly version until a hover handler replaces it.
			infoLabel.Text="v"+Assembly.GetExecutingAssembly().GetName().Version.ToString();
			
			startPanel.MouseEnter+=new EventHandler(startPanel_MouseEnter);
			startPanel.MouseLeave+=new EventHandler(startPanel_MouseLeave);
			startPanel.Click+=new EventHandler(startPanel_Click);
			updatePanel.MouseEnter+=new EventHandler(updatePanel_MouseEnter);
			updatePanel.MouseLeave+=new EventHandler(updatePanel_MouseLeave);
			updatePanel.Click+=new EventHandler(updatePanel_Click);
			exitPanel.MouseEnter+=new EventHandler(exitPanel_MouseEnter);
			exitPanel.MouseLeave+=new EventHandler(exitPanel_MouseLeave);
			exitPanel.Click+=new EventHandler(exitPanel_Click);
			logoPanel.MouseEnter+=new EventHandler(logoPanel_MouseEnter);
			logoPanel.MouseLeave+=new EventHandler(logoPanel_MouseLeave);
			logoPanel.Click+=new EventHandler(logoPanel_Click);
			dortmundPanel.MouseEnter+=new EventHandler(dortmundPanel_MouseEnter);
			dortmundPanel.MouseLeave+=new EventHandler(dortmundPanel_MouseLeave);
			dortmundPanel.Click+=new EventHandler(dortmundPanel_Click);
			donatePanel.MouseEnter+=new EventHandler(donatePanel_MouseEnter);
			donatePanel.MouseLeave+=new EventHandler(donatePanel_MouseLeave);
			donatePanel.Click+=new EventHandler(donatePanel_Click);
			
			// On first run the consent answer is stored in fingerprint.guid: a fresh GUID on yes,
			// the literal "no" otherwise. updatePkg posts the value only when it is not "no", and
			// real_update is set so the first update reports once.
			guid="";
			String s="We would like to know how many people visit our exhibitions. So we can see how our project is accepted.\n\nIf you agree, your visits will be reported completely anonymous. No personal data will be sent or stored. It is similar to a simple visitor counter as it can be found on a website.\n\nWould you like to tell us about your visits to the exhibition?";

			if (!File.Exists("fingerprint.guid")){
				if (MessageBox.Show(s,"Welcome!",MessageBoxButtons.YesNo)==DialogResult.Yes){
					guid=Guid.NewGuid().ToString();
				}else{
					guid="no";
				}
				File.WriteAllText("fingerprint.guid",guid);
				real_update=true;
			}else{
				guid=File.ReadAllText("fingerprint.guid");
			}
			
			// The start panel stays hidden until packages.txt exists; UpdateTimerTick shows it
			// once the worker sets package.
			if (File.Exists("packages.txt")){
				package=true;
			}else{
				package=false;
			}
			if (!package){
				startPanel.Visible=false;
			}
			
		}
		
		/// <summary>
		/// Shared between the UI thread and the worker: updatePkg writes update_running and
		/// updaterText for UpdateTimerTick, update_stop asks updatePkg and loadFile to stop early,
		/// and update_blink counts timer ticks for the blinking mark.
		/// </summary>
		bool update_running;
		bool update_stop;
		int update_blink;
		Thread upd;
		String updaterText="";
		/// <summary>
		/// real_update is set when the package list is new or changed, which triggers the single
		/// feedback post; updatePkg clears it at the end.
		/// </summary>
		bool real_update;
		bool package;
		
		
		
		String guid;
		/// <summary>
		/// File names are appended directly to this base, so it must end with a slash. The SEL_CDN
		/// environment variable overrides the default.
		/// </summary>
		String cdn=Environment.GetEnvironmentVariable("SEL_CDN") ?? "https://cdn.syrator.de/cdn/sucher/exhibition/";
		String paypal_link="https://www.paypal.com/cgi-bin/webscr?cmd=_donations&business=info%40calsaro.com&currency_code=EUR&source=url";
		
		void exitPanel_MouseEnter(object sender, EventArgs e)
		{
			exitMarkPanel.Visible=true;
			infoLabel.Text="exit this application";
		}
		
		void exitPanel_MouseLeave(object sender, EventArgs e)
		{
			exitMarkPanel.Visible=false;
			infoLabel.Text="";
		}
		
		void exitPanel_Click(object sender, EventArgs e)
		{
			// Setting update_stop makes the download and file loops break, and Join waits for the
			// worker so it stops writing files before the exit.
			if (update_running){
				if (MessageBox.Show("Do you really want to stop the update?","Really?",MessageBoxButtons.YesNo)==DialogResult.Yes){
					update_stop=true;
					upd.Join();	
					Application.Exit();
				}
			}else{
				Application.Exit();
			}
		}
		
		void updatePanel_Click(object sender, EventArgs e)
		{
			// Disabling the panel prevents a second worker from starting; UpdateTimerTick
			// re-enables it when update_running goes false.
			updatePanel.Enabled=false;
			update_running=true;
			update_stop=false;
			updateTimer.Enabled=true;
			upd = new Thread(new ThreadStart(updatePkg));
			upd.Start();
		}
		/// <summary>
		/// Returns the MD5 as lowercase hex without separators. For example, hash bytes AB 01
		/// become "AB-01" from BitConverter and then "ab01", the form used in the downloaded
		/// checksum lists.
		/// </summary>
		static string CalculateMD5(string filename)
		{
		    using (var md5 = System.Security.Cryptography.MD5.Create())
		    {
		        using (var stream = File.OpenRead(filename))
		        {
		            var hash = md5.ComputeHash(stream);
		            return BitConverter.ToString(hash).Replace("-", "").ToLowerInvariant();
		        }
		    }
		}

		void updatePkg(){
			try
			{
				updaterText ="...loading packagelist";
				if (File.Exists("sel.md5")){
					File.Copy("sel.md5","sel.md5.old", true);
				}
				loadFile(cdn,"sel.md5");
				// The checksum line holds a hash, two spaces and a name. Turning the double space
				// into ';' lets Split put the hash in m[0].
				String md5s=File.ReadAllText("sel.md5").Replace("  ",";");
				String[] m = md5s.Split(';');
				string filemd5=m[0];
				// A hash mismatch on the running executable means a new build. The current file is
				// moved aside as sel.exe.old, and the new one is downloaded and rechecked. On any
				// failure the old file is restored and the exception is rethrown to the outer
				// handler.
				if (CalculateMD5("sel.exe")!=filemd5){
					if (File.Exists("sel.exe.old")){
						File.Delete("sel.exe.old");
					}
					File.Move("sel.exe","sel.exe.old");
					try{
						loadFile(cdn,"sel.exe");
						if (CalculateMD5("sel.exe")!=filemd5){
							throw new IOException("sel.exe was not downloaded completely");
						}
					}catch{
						File.Delete("sel.exe");
						File.Move("sel.exe.old","sel.exe");
						throw;
					}
					// After replacing itself, the program starts the new executable and exits, so
					// the package list is fetched only on the next update.
					update_stop=true;	
					MessageBox.Show("A new version of EXHIBITION LOADER was found and downloaded. Please hit \"UPDATE\" again after restart.\nThis application will now terminate.");
	                Process.Start("sel.exe");
					Application.Exit();
				}else{
					if (File.Exists("packages.txt")){
						File.Copy("packages.txt","packages.txt.old",true);
					}
					loadFile(cdn,"packages.txt");
					package=true;
					// real_update is set only when the list text differs from the backup or no
					// earlier list existed.
					if (File.Exists("packages.txt.old")){
						if (File.ReadAllText("packages.txt")!=File.ReadAllText("packages.txt.old")){
							real_update=true;
						}
					}else{
						real_update=true;
					}
					
					if (real_update && guid!="no"){
						using (var wb = new System.Net.WebClient())
						{
							wb.UploadValues(cdn+"feedback.php", new System.Collections.Specialized.NameValueCollection()
							{
								{ "guid", guid },
							});
						}
					}
					
					String[] packagelist=File.ReadAllLines("./packages.txt");
					foreach(String p in packagelist){
						if (p!=""){
							var fields = p.Split(';');
							// Each entry names a .pkg file list. Entries whose name resolves
							// outside the working directory are skipped before anything is moved
							// or downloaded.
							if (!IsInsideBaseFolder(fields[0]+".pkg")){continue;}
							updaterText ="...loading package checksums: "+fields[0];
							// The previous .pkg is kept as .pkg.bak. Any older backup is deleted
							// first because File.Move fails when the target already exists.
							if (File.Exists(fields[0]+".pkg")){
								if (File.Exists(fields[0]+".pkg.bak")){
									File.Delete(fields[0]+".pkg.bak");
								}
								File.Move(fields[0]+".pkg",fields[0]+".pkg.bak");
							}
							loadFile(cdn,fields[0]+".pkg");
							
							updaterText ="...updating package checksums: "+fields[0];
							// The .pkg is rewritten with ';' in place of the double space, so each
							// line splits into the hash in field 0 and the relative path in field
							// 1.
							String fc=File.ReadAllText(fields[0]+".pkg").Replace("  ",";");
							File.WriteAllText(fields[0]+".pkg",fc);
							
							String[] packfiles=File.ReadAllLines(fields[0]+".pkg");
							foreach(String pkf in packfiles){
								var pkfiles=pkf.Split(';');
								if (!IsInsideBaseFolder(pkfiles[1])){continue;}
								// A missing file is downloaded after its folder is created;
								// GetDirectoryName returns an empty string for a bare name, which
								// needs no folder. An existing file is fetched again only when its
								// MD5 differs.
								if (!File.Exists(pkfiles[1])){
									if (Path.GetDirectoryName(pkfiles[1])!="" && !Directory.Exists(Path.GetDirectoryName(pkfiles[1]))){
										Directory.CreateDirectory(Path.GetDirectoryName(pkfiles[1]));
									}
									updaterText ="...downloading file:\n\r"+pkfiles[1];
									loadFile(cdn,pkfiles[1]);
								}else{
									updaterText ="...checking MD5 for:\n\r"+pkfiles[1];
									if (CalculateMD5(pkfiles[1])!=pkfiles[0]){
										File.Delete(pkfiles[1]);
										updaterText ="...downloading file:\n\r"+pkfiles[1];
										loadFile(cdn,pkfiles[1]);
									}
								}
								// update_stop breaks this inner loop and then the outer one,
								// ending the update after the current file.
								if (update_stop){break;}
							}
						}
						if (update_stop){break;}
					}
				}
			}catch(Exception e){
				// Any failure, including the rethrow after restoring the executable, shows its
				// message and sets update_stop. The flags below are reset either way so the timer
				// can finish.
				MessageBox.Show("Something went wrong! Maybe your internet-connection is br0ken?\nInfo: "+e.Message);
				update_stop=true;
			}
			
			update_running=false;
			real_update=false;
		}
		/// <summary>
		/// While the worker runs, this copies updaterText into the label and toggles the update
		/// mark every 25 ticks. Once update_running is false, it stops the timer, reports
		/// completion and re-enables the update panel.
		/// </summary>
		void UpdateTimerTick(object sender, EventArgs e)
		{
			if (update_running){
				infoLabel.Text=updaterText;
				update_blink++;
				if (update_blink>=25){
					update_blink=0;
					updateMarkPanel.Visible=!updateMarkPanel.Visible;
				}
			}else{
				updateTimer.Enabled=false;
				infoLabel.Text="update complete!";
				updatePanel.Enabled=true;
				updateMarkPanel.Visible=false;
			}
			// The worker may have set package during the update, so the start panel is revealed
			// here on the UI thread.
			if (package){
				startPanel.Visible=true;
			}
		}
		
		/// <summary>
		/// Resolves file against the current directory and returns true only when the full path
		/// still begins with that directory plus a trailing separator, compared case-insensitively.
		/// The separator keeps a sibling such as base2 from matching base, and ../x resolves above
		/// the base and returns false.
		/// </summary>
		static bool IsInsideBaseFolder(string file)
		{
			string basePath = Path.GetFullPath(".");
			if (!basePath.EndsWith(Path.DirectorySeparatorChar.ToString())){
				basePath += Path.DirectorySeparatorChar;
			}
			string fullPath = Path.GetFullPath(Path.Combine(basePath, file));
			return fullPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase);
		}

		/// <summary>
		/// Downloads baseurl+file to the same relative path in 1 KB chunks, showing size and
		/// percent in updaterText. For example, a ContentLength of 2097152 shows 2MB, and after
		/// 1048576 bytes per is 1024/2048 = 0.5, shown as 50%.
		/// </summary>
		void loadFile(string baseurl, string file){
			if (!IsInsideBaseFolder(file)){
				throw new IOException("Invalid file path: "+file);
			}
			byte[] buffer=new byte[1024];
			int bytesRead = 0;
			var request = System.Net.WebRequest.Create(baseurl+file);
			request.Method = "GET";
			var response = request.GetResponse();
			FileStream output=null;
			try{
				Stream input = response.GetResponseStream();
				// old_step saves the caller's status text once, so each progress update replaces
				// only the size and percent suffix.
				var old_step=updaterText;
				double fileSize = response.ContentLength;
				double totalRead = 0;
				old_step=old_step+"\r\n"+Math.Round(((fileSize / 1024) / 1024), 2)+"MB -> ";
				output=File.Create("./"+file);
				
				while ((bytesRead = input.Read(buffer, 0, buffer.Length)) != 0){
					output.Write(buffer, 0, bytesRead);
					totalRead += bytesRead;
					double per=totalRead/1024/((fileSize / 1024));
					updaterText=old_step + Math.Round(per*100)+"%";
					if (update_stop){break;}
				}
			}finally{
				// The file and the response are closed even when a read throws.
				if (output!=null){output.Close();}
				response.Close();
			}
			// A download cut short by update_stop leaves a partial file. Deleting it means a later
			// run treats the file as missing and downloads it again.
			if (update_stop){
				File.Delete("./"+file);
			}
		}
		
		/// <summary>
		/// The link panels only set or clear hint text on hover; unlike the action panels, they
		/// have no mark panel.
		/// </summary>
		void logoPanel_MouseEnter(object sender, EventArgs e)
		{
			infoLabel.Text="visit https://calsaro.com";
		}
		
		void logoPanel_MouseLeave(object sender, EventArgs e)
		{
			infoLabel.Text="";
		}
		void logoPanel_Click(object sender, EventArgs e)
		{
			Process.Start("https://calsaro.com");
		}
		void donatePanel_MouseEnter(object sender, EventArgs e)
		{
			infoLabel.Text="donate via PayPal";
		}
		
		void donatePanel_MouseLeave(object sender, EventArgs e)
		{
			infoLabel.Text="";
		}
		void donatePanel_Click(object sender, EventArgs e)
		{
			Process.Start(paypal_link);
		}
		void dortmundPanel_MouseEnter(object sender, EventArgs e)
		{
			infoLabel.Text="visit https://www.dortmund-kreativ.de";
		}
		
		void dortmundPanel_MouseLeave(object sender, EventArgs e)
		{
			infoLabel.Text="";
		}
		void dortmundPanel_Click(object sender, EventArgs e)
		{
			Process.Start("https://www.dortmund-kreativ.de");
		}
	}
}
