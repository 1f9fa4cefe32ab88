/*
 * Talks to a Gallery photo server over the Gallery Remote protocol: it probes the server, logs in,
 * lists albums and their pictures, creates albums, uploads image files, and downloads pictures
 * into a cache folder under the temp directory. The constructor sends a no-op in the newer
 * "g2_form[...]" field dialect and, when that fails, switches to the older dialect and a different
 * server script; that choice then decides the field names of every later request. Each public
 * command calls SetPostHeader on the reused wwHttp object, adds its own keys, posts to the server
 * URL plus the script path, and parses the key=value reply into the static nvColl collection,
 * whose "status" entry decides success. The auth_token taken from each reply is sent back on the
 * next request. Uploads can show a progress form placed within the screen area captured from
 * ParentForm.
 */
using System;
using System.Net;
using System.Text;
using System.IO;
using System.Text.RegularExpressions;
using System.Collections.Specialized;
using System.Windows.Forms;
using System.Drawing;
using Westwind.Tools.Http;

namespace Pix2Gallery2
{
	public class Gallery2Interface {
		/// <summary>
		/// Static, so the cookies are shared by every instance; it is attached to the
		/// HttpWebRequest in PostRequestData and PostMultipartRequestData, while the wwHttp paths
		/// keep cookies through HandleCookies instead.
		/// </summary>
		static private CookieContainer reqLoginCookieContainer = new CookieContainer();
		/// <summary>
		/// Static and shared by every instance. SetPropertyPairs clears and refills it from each
		/// reply, and GetAlbumList and GetPicturesForAlbum return this same object, so any later
		/// request on any instance replaces what a caller is holding. SetPostHeader() also fills it
		/// with request fields for GetPostData.
		/// </summary>
		static private NameValueCollection nvColl = new NameValueCollection();
		private Uri g2URL;
		/// <summary>
		/// Static request object, replaced on every raw POST and read again in the finally blocks
		/// for tracing.
		/// </summary>
		static private HttpWebRequest g2WR;
		/// <summary>
		/// Chunk size in bytes (16 KiB) passed to GetUrlStreamEvents, so OnWriteData fires about
		/// once per 16384 bytes written.
		/// </summary>
		static private int uploadChunk = 16384;

		/// <summary>
		/// One wwHttp reused across commands; each public method creates it lazily on first use.
		/// </summary>
		private wwHttp oHttp;
		/// <summary>
		/// Path of the file being uploaded, kept so the progress form can show it in its label.
		/// </summary>
		private string fileName;
		/// <summary>
		/// Starts empty so SetPostHeader leaves g2_authToken out until a reply carries auth_token;
		/// every parsed reply overwrites it, setting it back to "" when the reply has none.
		/// </summary>
		private string auth_token = "";
		/// <summary>
		/// Protocol string, script path and dialect number set together by the constructor: 2
		/// selects the "g2_form[...]" field names with main.php, 1 the plain names with
		/// gallery_remote2.php.
		/// </summary>
		private string gallery_protocol_version;
		private string gallery_file;
		private int gallery_version;
		/// <summary>
		/// Non-null only while PostRequestData_wwHttpEvents runs with the progress form enabled;
		/// OnWriteData skips the UI update when it is null.
		/// </summary>
		private UploadProgressForm upProgForm;
		private Form parentForm;
		/// <summary>
		/// Both rectangles are captured when ParentForm is set; CenterFormToParent does nothing
		/// while either is empty.
		/// </summary>
		private Rectangle workingArea;
		private Rectangle rect;

		public Form ParentForm {
			get { return parentForm; }
			// Setting null zeroes both rectangles, which turns centering off. Otherwise the screen
			// working area and the form's bounds are taken at assignment time, so later moves of
			// the parent are not seen until the property is set again.
			set { 
				parentForm = value;
				if (value == null) {
					workingArea.Width = 0;
					workingArea.Height = 0;
					workingArea.X = 0;
					workingArea.Y = 0;
					rect.Width = 0;
					rect.Height = 0;
					rect.X = 0;
					rect.Y = 0;
				} else {
					workingArea = Screen.GetWorkingArea ((Control)value);
					rect = value.Bounds;
				}
			}
		}

		/// <summary>
		/// When true, PostRequestData, PostRequestData_wwHttp() and PostMultipartRequestData skip
		/// tracing the request body. LoginToGallery2 sets it true and every other command resets it
		/// to false.
		/// </summary>
		private bool actionLogin = false;
		
		/// <summary>
		/// Constructor for Gallery2Interface that checks the 
		/// version of Gallery2 installed
		/// </summary>
		public Gallery2Interface(Uri G2URL) {
			// The newer settings go in first because Gallery2NoOp reads gallery_version through
			// SetPostHeader and gallery_file for the URL. Any failure of the probe, including an
			// unreachable server, leaves the instance on the older dialect with no second probe.
			g2URL = G2URL;
			gallery_protocol_version = "2.5";
			gallery_file = "/main.php";
			gallery_version = 2;
			if (!Gallery2NoOp()) {
				gallery_protocol_version = "2.1";
				gallery_file = "/gallery_remote2.php";
				gallery_version = 1;
			}
			return;
		}

		/// <summary>
		/// Gallery2 uses no-op to interrogate a Gallery2
		/// for the version of the Gallery Remote Protocol supported
		/// </summary>
		public bool Gallery2NoOp() {
			
			System.Diagnostics.Trace.WriteLine(">> Gallery2Interface.Gallery2NoOp\r\n");
			if (oHttp == null) {
				oHttp = new wwHttp();
			}
			actionLogin = false;
			wwHttp loHttp = oHttp;
			// The no-op carries only the protocol header plus the command; success means a reply
			// parsed with status "0".
			SetPostHeader(loHttp);
			loHttp.AddPostKey("g2_form[cmd]", "no-op");
			// Returns false on a wwHttp error, or when the reply cannot be read or has no status
			// line.
			if (PostRequestData_wwHttp(loHttp))  {
				if (nvColl["status"] == "0") {
					return true;
				}
			}
			return false;
		}
		
		/// <summary>
		/// Login to Gallery
		/// </summary>
		/// <returns>True if sucessfull</returns>
		public bool LoginToGallery2(string username, string password) {

			System.Diagnostics.Trace.WriteLine(">> Gallery2Interface.LoginToGallery2\r\n");

			if (oHttp == null) {
				oHttp = new wwHttp();
			}
			actionLogin = true;
			wwHttp loHttp = oHttp;
			SetPostHeader(loHttp);
			// Field names differ by dialect: the older one uses bare names, the newer one wraps
			// each in g2_form[...].
			if (gallery_version == 1) { // Gallery 1 uses "cmd", "uname", "password"
				loHttp.AddPostKey("cmd", "login");
				loHttp.AddPostKey("uname", username);
				loHttp.AddPostKey("password", password);
			} else {
				loHttp.AddPostKey("g2_form[cmd]", "login");
				loHttp.AddPostKey("g2_form[uname]", username);
				loHttp.AddPostKey("g2_form[password]", password);
			}
			// A successful reply also stores its auth_token, which SetPostHeader adds to every
			// later newer-dialect request.
			if (PostRequestData_wwHttp(loHttp))  {
				if (nvColl["status"] == "0") {
					return true;
				}
			}
			return false;
		}
		
		/// <summary>
		/// Get the list of Albums
		/// </summary>
		/// <returns>NameValueCollection of Album properties</returns>
		public NameValueCollection GetAlbumList() {

			System.Diagnostics.Trace.WriteLine(">> Gallery2Interface.GetAlbumList\r\n");

			if (oHttp == null) {
				oHttp = new wwHttp();
			}
			actionLogin = false;
			wwHttp loHttp = oHttp;
			SetPostHeader(loHttp);
			if (gallery_version == 1) {
				loHttp.AddPostKey("cmd", "fetch-albums");
				loHttp.AddPostKey("no_perms", "yes");
			} else {
				loHttp.AddPostKey("g2_form[cmd]", "fetch-albums");
				loHttp.AddPostKey("g2_form[no_perms]", "yes");
			}
			if (PostRequestData_wwHttp(loHttp))  {
				// Success here is any parsed key at all, not status "0", so a reply reporting an
				// error status is still returned to the caller.
				if (nvColl.HasKeys()) {
					// AllKeys[0] is the first key parsed from the reply, traced as a quick check
					// of what arrived.
					System.Diagnostics.Trace.WriteLine("In Get Album List " + nvColl.AllKeys[0].ToString());
					return nvColl;
				}
			}
			System.Diagnostics.Trace.WriteLine("It's Null");
			return null;
		}
		
		/// <summary>
		/// Create a new album on Gallery2
		/// </summary>
		/// <returns>True if successfull</returns>
		public bool CreateNewAlbum(string newAlbumTitle, string newAlbumDesc, string albumParentName) {

			System.Diagnostics.Trace.WriteLine(">> Gallery2Interface.CreateNewAlbum: " + newAlbumTitle + "; " + newAlbumDesc + "; " + albumParentName + "\r\n");

			if (oHttp == null) {
				oHttp = new wwHttp();
			}
			actionLogin = false;
			wwHttp loHttp = oHttp;
			SetPostHeader(loHttp);
			if (gallery_version == 1) {
				loHttp.AddPostKey("cmd", "new-album");
				// set_albumName carries the parent album's name; the new album's title goes in
				// newAlbumTitle.
				loHttp.AddPostKey("set_albumName", albumParentName);
				loHttp.AddPostKey("newAlbumTitle", newAlbumTitle);
				// An empty description is left out of the request instead of being sent as an
				// empty field.
				if (newAlbumDesc != "") {
					loHttp.AddPostKey("newAlbumDesc", newAlbumDesc);
				}
			} else {
				loHttp.AddPostKey("g2_form[cmd]", "new-album");
				loHttp.AddPostKey("g2_form[set_albumName]", albumParentName);
				loHttp.AddPostKey("g2_form[newAlbumTitle]", newAlbumTitle);
				if (newAlbumDesc != "") {
					loHttp.AddPostKey("g2_form[newAlbumDesc]", newAlbumDesc);
				}
			}
			if (PostRequestData_wwHttp(loHttp)) {
				if (nvColl["status"] == "0") {
					return true;
				}
			}
			return false;
		}
		
		/// <summary>
		/// Upload a picture to an album
		/// </summary>
		/// <returns>True if successfull</returns>
		public bool UploadFileToAlbum(string albumName, 
				string pictureCaption, string filePath, string newFileName, 
				string pictureSummary, string pictureDescription) {

			// A missing file returns false before any request is built or any state is changed.
			if (!File.Exists(filePath)) {
				System.Diagnostics.Trace.WriteLine(">>>> File " + filePath + " does not exist");
				return false;

			}

			if (oHttp == null) {
				oHttp = new wwHttp();
			}

			wwHttp loHttp = oHttp;
			actionLogin = false;

			System.Diagnostics.Trace.WriteLine(">> Gallery2Interface.UploadFileToAlbum: " 
				+ albumName + "; " + pictureCaption + "; " + filePath + "\r\n");
			
			SetPostHeader(loHttp);
			// Kept for the progress form label used by the event-driven upload.
			fileName = filePath;
			if (gallery_version == 1) {
				loHttp.AddPostKey("cmd", "add-item");
				loHttp.AddPostKey("set_albumName", albumName);
				// The image part goes in right after the album name, and caption and
				// force_filename follow it; Summary and Description are added only when non-null
				// and non-empty.
				loHttp.AddPostImageFile("userfile", filePath);
				loHttp.AddPostKey("caption", pictureCaption);
				loHttp.AddPostKey("force_filename", newFileName);
				if (pictureSummary != null && pictureSummary != "") {
					loHttp.AddPostKey("extrafield.Summary", pictureSummary);
				}
				if (pictureDescription != null && pictureDescription != "") {
					loHttp.AddPostKey("extrafield.Description", pictureDescription);
				}
			} else {
				loHttp.AddPostKey("g2_form[cmd]", "add-item");
				loHttp.AddPostKey("g2_form[set_albumName]", albumName);
				loHttp.AddPostImageFile("g2_userfile", filePath);
				loHttp.AddPostKey("g2_form[caption]", pictureCaption);
				loHttp.AddPostKey("g2_form[force_filename]", newFileName);
				if (pictureSummary != null && pictureSummary != "") {
					loHttp.AddPostKey("g2_form[extrafield.Summary]", pictureSummary);
				}
				if (pictureDescription != null && pictureDescription != "") {
					loHttp.AddPostKey("g2_form[extrafield.Description]", pictureDescription);
				}
			}
			// Success requires a parsed reply whose status is "0".
			if (PostRequestData_wwHttp(loHttp)) {
				if (nvColl["status"] == "0") {
					return true;
				}
			}
			return false;
		}
		
		/// <summary>
		/// Upload a picture to an album
		/// </summary>
		/// <returns>True if successfull</returns>
		public bool UploadFileToAlbumEvents(string albumName, 
				string pictureCaption, string filePath, string newFileName, 
				string pictureSummary, string pictureDescription, bool useProgessForm) {

			// Builds the same add-item request as UploadFileToAlbum; only the sending step at the
			// end differs.
			if (!File.Exists(filePath)) {
				System.Diagnostics.Trace.WriteLine(">>>> File " + filePath + " does not exist");
				return false;

			}

			if (oHttp == null) {
				oHttp = new wwHttp();
			}

			wwHttp loHttp = oHttp;
			actionLogin = false;

			System.Diagnostics.Trace.WriteLine(">> Gallery2Interface.UploadFileToAlbum: " 
				+ albumName + "; " + pictureCaption + "; " + filePath + "\r\n");
			
			SetPostHeader(loHttp);
			fileName = filePath;
			if (gallery_version == 1) {
				loHttp.AddPostKey("cmd", "add-item");
				loHttp.AddPostKey("set_albumName", albumName);
				loHttp.AddPostImageFile("userfile", filePath);
				loHttp.AddPostKey("caption", pictureCaption);
				loHttp.AddPostKey("force_filename", newFileName);
				if (pictureSummary != null && pictureSummary != "") {
					loHttp.AddPostKey("extrafield.Summary", pictureSummary);
				}
				if (pictureDescription != null && pictureDescription != "") {
					loHttp.AddPostKey("extrafield.Description", pictureDescription);
				}
			} else {
				loHttp.AddPostKey("g2_form[cmd]", "add-item");
				loHttp.AddPostKey("g2_form[set_albumName]", albumName);
				loHttp.AddPostImageFile("g2_userfile", filePath);
				loHttp.AddPostKey("g2_form[caption]", pictureCaption);
				loHttp.AddPostKey("g2_form[force_filename]", newFileName);
				if (pictureSummary != null && pictureSummary != "") {
					loHttp.AddPostKey("g2_form[extrafield.Summary]", pictureSummary);
				}
				if (pictureDescription != null && pictureDescription != "") {
					loHttp.AddPostKey("g2_form[extrafield.Description]", pictureDescription);
				}
			}
			// Sends in uploadChunk-sized writes with progress events. That call returns true even
			// when the reply has no status, but nvColl["status"] is then null, so this method
			// still returns false.
			if (PostRequestData_wwHttpEvents(loHttp, uploadChunk, useProgessForm)) {
				if (nvColl["status"] == "0") {
					return true;
				}
			}
			return false;
		}
		
		/// <summary>
		/// Get the entries for a given album
		/// </summary>
		/// <returns>NameValueCollection of properties for the arrays</returns>
		public NameValueCollection GetPicturesForAlbum(string albumName) {

			System.Diagnostics.Trace.WriteLine(">> Gallery2Interface.GetPicturesForAlbum\r\n");

			if (oHttp == null) {
				oHttp = new wwHttp();
			}
			actionLogin = false;
			wwHttp loHttp = oHttp;
			SetPostHeader(loHttp);
			// The album is named in set_albumName, as in the other album commands.
			if (gallery_version == 1) {
				loHttp.AddPostKey("cmd", "fetch-album-images");
				loHttp.AddPostKey("set_albumName", albumName);
			} else {
				loHttp.AddPostKey("g2_form[cmd]", "fetch-album-images");
				loHttp.AddPostKey("g2_form[set_albumName]", albumName);
			}
			if (PostRequestData_wwHttp(loHttp))  {
				// As in GetAlbumList, any parsed key counts as success, whatever the status value.
				if (nvColl.HasKeys()) {
					return nvColl;
				}
			}
			return null;
		}
		public string GetPicture(string albumName, string fileName, string fileUri) {
			// Both paths go through GetFullPath so that ".." segments are resolved before the
			// prefix checks. For example, an albumName of "../x" resolves beside the cache root,
			// fails the StartsWith test and returns "" without downloading.
			string cacheRoot = System.IO.Path.GetFullPath(System.IO.Path.Combine(System.IO.Path.GetTempPath(), "Pix2Gallery2", "Cache") + System.IO.Path.DirectorySeparatorChar);
			// The trailing separator marks the album folder's boundary for the second prefix test,
			// so a file can only pass if it lands inside "Cache/a/" and not in a sibling such as
			// "Cache/ab".
			string albumPath = System.IO.Path.GetFullPath(cacheRoot + albumName + System.IO.Path.DirectorySeparatorChar);
			if (!albumPath.StartsWith(cacheRoot, StringComparison.OrdinalIgnoreCase)) {
				System.Diagnostics.Trace.WriteLine(">> Gallery2Interface.GetPicture album path outside cache: " + albumName);
				return "";
			}
			string localPath = System.IO.Path.GetFullPath(albumPath + fileName);
			// The length test rejects a fileName of "" or ".", which resolves to the album folder
			// itself; for example "" gives a localPath equal to albumPath.
			if (localPath.Length <= albumPath.Length || !localPath.StartsWith(albumPath, StringComparison.OrdinalIgnoreCase)) {
				System.Diagnostics.Trace.WriteLine(">> Gallery2Interface.GetPicture file path outside album cache: " + fileName);
				return "";
			}
			// Creates the cache root and album folders as needed; it succeeds quietly when they
			// already exist.
			System.IO.Directory.CreateDirectory(albumPath);
			WebClient client = new WebClient();
			try {
				// Any download failure is traced and returns "", the same value returned for a
				// rejected path; on success the full local path is returned.
				client.DownloadFile(fileUri, localPath);
			} catch (Exception ex) {
				System.Diagnostics.Trace.WriteLine(">> Gallery2Interface.GetPicture exception: " + ex.Message);
				client.Dispose();
				return "";
			}
			client.Dispose();
			return localPath;
		}
		
		public void CleanupCachedFiles() {
			// Builds the same cache root as GetPicture, but without normalising it through
			// GetFullPath.
			string directoryName = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "Pix2Gallery2", "Cache") + System.IO.Path.DirectorySeparatorChar;
			System.IO.DirectoryInfo dirInfo = new System.IO.DirectoryInfo(directoryName);
			if (!dirInfo.Exists) {
				System.Diagnostics.Trace.WriteLine(">> Gallery2Interface.CleanupCachedFiles directory not found:" + directoryName);
				return;
			}
			// Files are deleted one by one first, each failure traced and skipped, so the
			// recursive delete below only has to remove the folders and whatever files were left.
			System.IO.FileSystemInfo [] fileInfoArray = dirInfo.GetFileSystemInfos ("*.*");
			RecursiveDeleteFiles(fileInfoArray, "*.*");
			try {
				// A failure here, for example a file still open elsewhere, is traced and leaves
				// the remaining cache in place.
				System.IO.Directory.Delete(directoryName, true);
			} catch (Exception ex) {
				System.Diagnostics.Trace.WriteLine(">> Exception in Gallery2Interface.CleanupCachedFiles: " + ex.Message);
			}
		}
		
		/// <summary>
		/// Walks the tree depth-first and deletes files only; folders are left for Directory.Delete
		/// in CleanupCachedFiles.
		/// </summary>
		private void RecursiveDeleteFiles(System.IO.FileSystemInfo [] FSInfo, string SearchString) {
			if (FSInfo == null) {
				System.Diagnostics.Trace.WriteLine(">> Gallery2Interface.RecursiveDeleteFiles FSInfo == null");
				return;
			}
			if (SearchString == null || SearchString.Length == 0) {
				System.Diagnostics.Trace.WriteLine(">> Gallery2Interface.RecursiveDeleteFiles SearchString invalid");
				return;
			}
			foreach (System.IO.FileSystemInfo fileSystemInfo in FSInfo) {
				if (fileSystemInfo is System.IO.DirectoryInfo) {
					System.IO.DirectoryInfo directoryInfo = (System.IO.DirectoryInfo) fileSystemInfo;
					// Recurses with the same pattern, so subfolders are filtered the same way as
					// the top level.
					RecursiveDeleteFiles(directoryInfo.GetFileSystemInfos(SearchString), SearchString);
				} else if (fileSystemInfo is System.IO.FileInfo) {
					try {
						fileSystemInfo.Delete();
					} catch (Exception ex) {
						System.Diagnostics.Trace.WriteLine(">> Gallery2Interface.RecursiveDeleteFiles Exception: " + ex.Message);
					}
				}
			}
		}
		
		/// <summary>
		/// Sends nvColl, joined by GetPostData, as a form-encoded POST through a plain
		/// HttpWebRequest; it returns nothing, so a caller sees the outcome only through nvColl and
		/// auth_token.
		/// </summary>
		private void PostRequestData() {
			
			string strPostData = GetPostData();
			System.Diagnostics.Trace.WriteLine(">> Gallery2Interface.PostRequestData\r\n");
			if (!actionLogin) {
				System.Diagnostics.Trace.WriteLine(">> postData = " + strPostData);
			}
			byte [] buffer = Encoding.UTF8.GetBytes(strPostData);
			
			// The endpoint is the server URL string followed directly by the script path chosen in
			// the constructor.
			Uri reqURL = new Uri(g2URL.ToString() + gallery_file);
			g2WR = (HttpWebRequest) WebRequest.Create(reqURL);
			g2WR.Method = "POST";
			g2WR.ContentType = "application/x-www-form-urlencoded";
			// ContentLength is the UTF-8 byte count of the body, which must match the bytes
			// written below.
			g2WR.ContentLength = buffer.Length; 
			g2WR.AllowWriteStreamBuffering = true;
			g2WR.AllowAutoRedirect = true;
			g2WR.Timeout = 30000; // (30 seconds)
			// The shared container carries login cookies from one request to the next.
			g2WR.CookieContainer = reqLoginCookieContainer;
			
			HttpWebResponse g2Response = null;
			try {
				Stream PostData;
				PostData = g2WR.GetRequestStream();
				PostData.Write(buffer, 0, buffer.Length);
				PostData.Close();
				
				g2Response = (HttpWebResponse) g2WR.GetResponse();		
				
			} catch (WebException WebEx) {
				System.Diagnostics.Trace.WriteLine(">> WebException on WebRequest");
				System.Diagnostics.Trace.WriteLine(">> Status is " + WebEx.Status);
			} finally {
				if (g2WR != null) {
					System.Diagnostics.Trace.WriteLine(">> Content Uri is " + g2WR.RequestUri);
					System.Diagnostics.Trace.WriteLine(">> Connection is " + g2WR.Connection);
				}
				// Parsing happens in finally and only when a response arrived;
				// SetPropertyPairs(Stream) then replaces nvColl and auth_token.
				if (g2Response != null) {
					System.Diagnostics.Trace.WriteLine(">> Content length is " + g2Response.ContentLength);
					System.Diagnostics.Trace.WriteLine(">> Content type is " + g2Response.ContentType);
					System.Diagnostics.Trace.WriteLine(">> Content encoding is " + g2Response.ContentEncoding);
					System.Diagnostics.Trace.WriteLine(">> Last modified is " + g2Response.LastModified);
					System.Diagnostics.Trace.WriteLine(">> Server is " + g2Response.Server);
					System.Diagnostics.Trace.WriteLine(">> Character set is " + g2Response.CharacterSet);
					System.Diagnostics.Trace.WriteLine(">> Status code is " + g2Response.StatusCode);
					System.Diagnostics.Trace.WriteLine(">> Status description is " + g2Response.StatusDescription);
					System.Diagnostics.Trace.WriteLine(">> Response headers are\n" + g2Response.Headers.ToString());
					Stream Receivestream = g2Response.GetResponseStream();
					int iPropertyCount = SetPropertyPairs(Receivestream);
					System.Diagnostics.Trace.WriteLine(">> Number properties recieved is " + iPropertyCount);
					g2Response.Close();
				}

			}
			return;
		}

		/// <summary>
		/// Posts the GetPostData string through the shared wwHttp in url-encoded mode, adding the
		/// whole joined string as one post key.
		/// </summary>
		private void PostRequestData_wwHttp() {
			
			string strPostData = GetPostData();
			System.Diagnostics.Trace.WriteLine(">> Gallery2Interface.PostRequestData_wwHttp\r\n");
			if (!actionLogin) {
				System.Diagnostics.Trace.WriteLine(">> postData = " + strPostData);
			}
			if (oHttp == null) {
				oHttp = new wwHttp();
			}
			wwHttp loHttp = oHttp; 
			loHttp.PostMode = wwHttp.HttpPostMode.UrlEncoded;
			loHttp.HandleCookies = true;
			loHttp.Timeout = 30;		
			if (strPostData.Length > 0) { 
 				loHttp.AddPostKey(strPostData);
			} 
			StreamReader readStream;
			// Returns the reply reader; wwHttp's WebResponse is checked below before the reply is
			// parsed.
			readStream = loHttp.GetUrlStream(g2URL.ToString() + gallery_file);
			
			if (loHttp.WebResponse != null) {
				System.Diagnostics.Trace.WriteLine(">> RequestHeaders:");
				System.Diagnostics.Trace.Write(loHttp.WebRequest.Headers.ToString());
				System.Diagnostics.Trace.WriteLine(">> ResponseHeaders:");
				System.Diagnostics.Trace.Write(loHttp.WebResponse.Headers.ToString());
				// The StreamReader overload is used here, so values are unescaped and a reply
				// without status counts as -1.
				int iPropertyCount = SetPropertyPairs(readStream);
				if (readStream != null) {
					readStream.Close();
				}
				System.Diagnostics.Trace.WriteLine(">> Number properties received 1 is " + iPropertyCount);
			}
			return;
		}
		
		/// <summary>
		/// The sending step for every public command except the event-driven upload; the caller
		/// must already have added all post keys to loHttp.
		/// </summary>
		private bool PostRequestData_wwHttp(wwHttp loHttp) {

			System.Diagnostics.Trace.WriteLine(">> Gallery2Interface.PostRequestData_wwHttp(wwHttp loHttp)\r\n");
			StreamReader readStream;
			readStream = loHttp.GetUrlStream(g2URL.ToString() + gallery_file);
			// On a wwHttp error the reply is not parsed, so nvColl and auth_token keep their
			// previous values.
			if (loHttp.Error) {
				System.Diagnostics.Trace.WriteLine("\r\n<ERROR>\r\n>> wwHttp Error: " + loHttp.ErrorMsg.ToString());
				System.Diagnostics.Trace.WriteLine(">> RequestHeaders:");
				System.Diagnostics.Trace.Write(loHttp.WebRequest.Headers.ToString());
				if (loHttp.WebResponse != null) {
					System.Diagnostics.Trace.WriteLine(">> ResponseHeaders:");
					System.Diagnostics.Trace.Write(loHttp.WebResponse.Headers.ToString());
				}
				System.Diagnostics.Trace.WriteLine("</ERROR>\r\n");
				return false;
			}
			if (loHttp.WebResponse != null) {
				System.Diagnostics.Trace.WriteLine(">> RequestHeaders:");
				System.Diagnostics.Trace.Write(loHttp.WebRequest.Headers.ToString());
				System.Diagnostics.Trace.WriteLine(">> ResponseHeaders:");
				System.Diagnostics.Trace.Write(loHttp.WebResponse.Headers.ToString());
				// Returns -1 when the reader is null or the reply has no status line; that is
				// turned into false below.
				int iPropertyCount = SetPropertyPairs(readStream);
				readStream.Close();
				System.Diagnostics.Trace.WriteLine("\r\n>>>> Number properties received 2 is " + iPropertyCount + "\r\n");
				if (iPropertyCount == -1) {
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Attached to wwHttp only for the duration of an event-driven upload. Maximum is set
		/// before Value so Value never exceeds the range, and both are cast to int for the
		/// ProgressBar.
		/// </summary>
		public void OnWriteData(object sender, wwHttp.OnWriteDataEventArgs e) {
			System.Diagnostics.Trace.WriteLine("\r\n>>>>>>> CurrentByteCount = " + e.CurrentByteCount);
			System.Diagnostics.Trace.WriteLine(">>>>>>> TotalBytes       = " + e.TotalBytes);
			System.Diagnostics.Trace.WriteLine(">>>>>>> NumberOfWrites   = " + e.NumberOfWrites);
			if (upProgForm != null) {
				upProgForm.progressBarUpload.Maximum = (int) e.TotalBytes;
				upProgForm.progressBarUpload.Value = (int) e.CurrentByteCount;
				upProgForm.labelProgressText.Text = "Uploaded " + e.CurrentByteCount.ToString() + 
					" bytes of " + e.TotalBytes.ToString() + " bytes";
				// Forces a repaint so the new count shows while the upload call is still running.
				upProgForm.Refresh();
			}
		}
		
		/// <summary>
		/// Centers the form on the parent's captured bounds, then shifts it to stay inside the
		/// working area.
		/// </summary>
		protected void CenterFormToParent(Form form) {
			if (rect.IsEmpty) {
				return;
			}
			if (workingArea.IsEmpty) {
				return;
			}

			Point p = new Point();
			System.Drawing.Size size = form.Size;

			// For example, parent Left 100 and Right 900 with a form 300 wide gives (100 + 900 -
			// 300) / 2 = 350; if that had been 900 in a working area at X 0 and 1024 wide, 900 +
			// 300 exceeds 1024 and X becomes 1024 - 300 = 724.
			p.X = (rect.Left + rect.Right - size.Width) /2;
			if (p.X < workingArea.X) {
				p.X = workingArea.X;
			} else if ((p.X + size.Width) > (workingArea.X + workingArea.Width)) {
				p.X = workingArea.X + workingArea.Width - size.Width;				
			}

			// The vertical position uses the same formula and clamping with Top, Bottom and
			// Height.
			p.Y = (rect.Top + rect.Bottom - size.Height) /2;
			if (p.Y < workingArea.Y) {
				p.Y = workingArea.Y;
			}  else if ((p.Y + size.Height) > (workingArea.Y + workingArea.Height)) {
				p.Y = workingArea.Y + workingArea.Height - size.Height;				
			}

			form.Location = p;
		}
		
		/// <summary>
		/// Same flow as PostRequestData_wwHttp but sends in bufferSize chunks with progress events,
		/// and does not turn a missing status into false.
		/// </summary>
		private bool PostRequestData_wwHttpEvents(wwHttp loHttp, int bufferSize, bool useProgressForm) {

			System.Diagnostics.Trace.WriteLine(">> Gallery2Interface.PostRequestData_wwHttpEvents(wwHttp loHttp, int bufferSize)\r\n");

			wwHttp.OnWriteDataHandler newOnWriteData = new wwHttp.OnWriteDataHandler(this.OnWriteData);
			// The handler is removed right after the request, so repeated uploads on the shared
			// wwHttp do not stack handlers.
			loHttp.OnWriteData += newOnWriteData;
			if (useProgressForm) {
				upProgForm = new UploadProgressForm();
				upProgForm.labelFilename.Text = "Uploading file " + fileName;
				upProgForm.progressBarUpload.Minimum = 0;
				upProgForm.progressBarUpload.Value = 0;
				upProgForm.Show();
				// Positioned after Show, using the rectangles captured from ParentForm.
				CenterFormToParent(upProgForm);
				upProgForm.Refresh();
			}
			
			StreamReader readStream;
			readStream = loHttp.GetUrlStreamEvents(g2URL.ToString() + gallery_file, bufferSize);
			loHttp.OnWriteData -= newOnWriteData;
			
			// The form is closed before the error check, so it disappears whether or not the
			// upload failed.
			if (upProgForm != null) {
				upProgForm.Close();
				upProgForm = null;
			}
			
			if (loHttp.Error) {
				System.Diagnostics.Trace.WriteLine("\r\n<ERROR>\r\n>> wwHttp Error: " + loHttp.ErrorMsg.ToString());
				System.Diagnostics.Trace.WriteLine(">> RequestHeaders:");
				System.Diagnostics.Trace.Write(loHttp.WebRequest.Headers.ToString());
				if (loHttp.WebResponse != null) {
					System.Diagnostics.Trace.WriteLine(">> ResponseHeaders:");
					System.Diagnostics.Trace.Write(loHttp.WebResponse.Headers.ToString());
				}
				System.Diagnostics.Trace.WriteLine("</ERROR>\r\n");
				return false;
			}
			if (loHttp.WebResponse != null) {
				System.Diagnostics.Trace.WriteLine(">> RequestHeaders:");
				System.Diagnostics.Trace.Write(loHttp.WebRequest.Headers.ToString());
				System.Diagnostics.Trace.WriteLine(">> ResponseHeaders:");
				System.Diagnostics.Trace.Write(loHttp.WebResponse.Headers.ToString());
				// The property count is only traced here; the caller's status check decides
				// success.
				int iPropertyCount = SetPropertyPairs(readStream);
				readStream.Close();
				System.Diagnostics.Trace.WriteLine("\r\n>>>> Number properties received 3 is " + iPropertyCount + "\r\n");
			}
			return true;
		}

		/// <summary>
		/// Sends the same url-encoded body as PostRequestData; the difference is the 60 second
		/// timeout.
		/// </summary>
		private void PostMultipartRequestData() {

			System.Diagnostics.Trace.WriteLine(">> Gallery2Interface.PostMultipartRequestData\r\n");
			string strPostData = GetPostData();
			if (!actionLogin) {
				System.Diagnostics.Trace.WriteLine(">> postData = " + strPostData);
			}
			byte [] buffer = Encoding.UTF8.GetBytes(strPostData);
			
			Uri reqURL = new Uri(g2URL.ToString() + gallery_file);
			g2WR = (HttpWebRequest) WebRequest.Create(reqURL);
			g2WR.Method = "POST";
			g2WR.ContentType = "application/x-www-form-urlencoded";
			g2WR.ContentLength = buffer.Length; 
			g2WR.AllowWriteStreamBuffering = true;
			g2WR.AllowAutoRedirect = true;
			g2WR.Timeout = 60000; // (60 seconds)
			g2WR.CookieContainer = reqLoginCookieContainer;
			
			HttpWebResponse g2Response = null;
			try {
				Stream PostData;
				PostData = g2WR.GetRequestStream();
				PostData.Write(buffer, 0, buffer.Length);
				PostData.Close();
				
				
				g2Response = (HttpWebResponse) g2WR.GetResponse();		
				
			} catch (WebException WebEx) {
				System.Diagnostics.Trace.WriteLine(">> WebException on WebRequest");
				System.Diagnostics.Trace.WriteLine(">> Status is " + WebEx.Status);
			} finally {
				if (g2WR != null) {
					System.Diagnostics.Trace.WriteLine(">> Content Uri is " + g2WR.RequestUri);
					System.Diagnostics.Trace.WriteLine(">> Connection is " + g2WR.Connection);
				}
				if (g2Response != null) {
					System.Diagnostics.Trace.WriteLine(">> Content length is " + g2Response.ContentLength);
					System.Diagnostics.Trace.WriteLine(">> Content type is " + g2Response.ContentType);
					System.Diagnostics.Trace.WriteLine(">> Content encoding is " + g2Response.ContentEncoding);
					System.Diagnostics.Trace.WriteLine(">> Last modified is " + g2Response.LastModified);
					System.Diagnostics.Trace.WriteLine(">> Server is " + g2Response.Server);
					System.Diagnostics.Trace.WriteLine(">> Character set is " + g2Response.CharacterSet);
					System.Diagnostics.Trace.WriteLine(">> Status code is " + g2Response.StatusCode);
					System.Diagnostics.Trace.WriteLine(">> Status description is " + g2Response.StatusDescription);
					System.Diagnostics.Trace.WriteLine(">> Response headers are\n" + g2Response.Headers.ToString());
					Stream Receivestream = g2Response.GetResponseStream();
					int iPropertyCount = SetPropertyPairs(Receivestream);
					System.Diagnostics.Trace.WriteLine(">> Number properties recieved is " + iPropertyCount);
					g2Response.Close();
				}
			}
			return;
		}

		/// <summary>
		/// Reads the stream to its end in 512-byte blocks and returns the total byte count; the
		/// decoded text is not kept.
		/// </summary>
		private int DisplayPageContent(Stream ReceiveStream) {
			
			System.Diagnostics.Trace.WriteLine(">> Gallery2Interface.DisplayPageContent\r\n");
			Encoding ReceiveEncode = Encoding.ASCII;
			Byte[] read = new Byte[512];
			int iTotal = 0;
			int bytes = ReceiveStream.Read(read, 0, 512);
			
			while (bytes > 0) {
				iTotal += bytes;
				ReceiveEncode.GetString(read, 0, bytes);
				bytes = ReceiveStream.Read(read, 0, 512);
			}
			return iTotal;
		}
	
		/// <summary>
		/// Clears nvColl and refills it from the reply. A line starting with '#' followed by any
		/// character other than '=' is stored under "header". Any other line containing '=' with at
		/// least one character after it is split at its first '=': "status=0" gives status "0", and
		/// "a=b=c" gives name "a" with value "b=c".
		/// </summary>
		private int SetPropertyPairs(Stream receiveStream) {
			
			if (receiveStream == null) {
				return -1;
			}

			// Cleared even when the reply turns out empty, so a reply without pairs leaves nvColl
			// empty.
			nvColl.Clear();

			Encoding ReceiveEncode = Encoding.GetEncoding("utf-8");
			StreamReader receiveStreamReader = new StreamReader(receiveStream, ReceiveEncode);
			
			Regex regComment = new Regex(@"^[#][^=]");
			Regex regClause = new Regex(@"(?<name>[^=]+)=(?<value>.+)");
			
			while (receiveStreamReader.Peek() >= 0) {
				string temp = receiveStreamReader.ReadLine();
				System.Diagnostics.Trace.WriteLine("<> " + temp);
				Match mComment = regComment.Match(temp);
				Match mClause = regClause.Match(temp);
				if (mComment.Success) {
					nvColl.Add("header", temp);
				} else if (mClause.Success) {
					// Add appends under an existing key, so a repeated name reads back as its
					// values joined with commas, and Count counts distinct names rather than
					// lines.
					nvColl.Add(mClause.Groups["name"].Value.ToString() , mClause.Groups["value"].Value.ToString());
				}
			}
			if (nvColl["auth_token"] != null) {
				auth_token = nvColl["auth_token"];
			} else {
			    auth_token = "";
			}
			// Unlike the StreamReader overload, this returns the count whether or not a status
			// line arrived.
			return nvColl.Count;
		}
		
		/// <summary>
		/// Same parsing as the Stream overload, except that each value is passed through
		/// Regex.Unescape (so "\n" becomes a newline) and a reply without status returns -1.
		/// </summary>
		private int SetPropertyPairs(StreamReader receiveStreamReader) {
			
			System.Diagnostics.Trace.WriteLine(">> Gallery2Interface.SetPropertyPairs(StreamReader receiveStreamReader)\r\n");
			if (receiveStreamReader == null) {
				return -1;
			}

			nvColl.Clear();
			
			Regex regComment = new Regex(@"^[#][^=]");
			Regex regClause = new Regex(@"(?<name>[^=]+)=(?<value>.+)");
			
			while (receiveStreamReader.Peek() >= 0) {
				string inputString = receiveStreamReader.ReadLine();
				System.Diagnostics.Trace.WriteLine("<> " + inputString);
				Match mComment = regComment.Match(inputString);
				Match mClause = regClause.Match(inputString);
				if (mComment.Success) {
					nvColl.Add("header", inputString);
				} else if (mClause.Success) {
					string value = Regex.Unescape(mClause.Groups["value"].Value.ToString());
					nvColl.Add(mClause.Groups["name"].Value.ToString(), value);
				}
			}
			if (nvColl["auth_token"] != null) {
				auth_token = nvColl["auth_token"];
			} else {
				auth_token = "";
			}
			// A missing status marks the reply as unusable for callers that check for -1.
			if (nvColl["status"] == null) {
				return -1;
			} else {
				return nvColl.Count;
			}
		}
		
		/// <summary>
		/// Fills nvColl with the protocol fields for the raw-post methods, which then join them
		/// with GetPostData.
		/// </summary>
		private void SetPostHeader() {

			nvColl.Clear();
			if (gallery_version == 1) { // Gallery 1 is easy
				nvColl.Add("protocol_version", gallery_protocol_version);
			} else {
				nvColl.Add("g2_form[protocol_version]", gallery_protocol_version);
				nvColl.Add("g2_controller", "remote.GalleryRemote");
				if (auth_token != "") {
					nvColl.Add("g2_authToken", auth_token);
				}
			}
		}
		
		/// <summary>
		/// Sets multipart mode and cookie handling on the shared wwHttp, then adds the protocol
		/// fields every command needs; the token is sent only in the newer dialect and only when
		/// non-empty.
		/// </summary>
		private void SetPostHeader(wwHttp loHttp) {

			loHttp.PostMode = wwHttp.HttpPostMode.MultiPart;
			loHttp.HandleCookies = true;
			loHttp.Timeout = 100;
			if (gallery_version == 1) {
				loHttp.AddPostKey("protocol_version", gallery_protocol_version);
			} else {
				loHttp.AddPostKey("g2_form[protocol_version]", gallery_protocol_version);
				loHttp.AddPostKey("g2_controller", "remote.GalleryRemote");
				if (auth_token != "") {
					loHttp.AddPostKey("g2_authToken", auth_token);
				}
			}
		}
		
		/// <summary>
		/// Joins the first Count - 1 pairs each followed by '&amp;', then appends the last pair
		/// without one; for example, a=1 and b=2 give "a=1&amp;b=2". Keys and values are written
		/// exactly as stored.
		/// </summary>
		private string GetPostData() {

			int i;
			string nvPostData = "";

			for (i = 0; i < (nvColl.Count - 1); i ++) {
				nvPostData = nvPostData + nvColl.GetKey(i) + "=" + nvColl.Get(i) + "&";
			}
			i = nvColl.Count - 1;
			nvPostData = nvPostData + nvColl.GetKey(i) + "=" + nvColl.Get(i);
			return nvPostData;
		}
	}
}
