/*
 * Reads a SQLite photo catalog of tags, media and metadata and compares it with a remote gallery
 * reached through Gallery2Interface. ConnectToPSEDB opens the shared static connection.
 * PopulateCollectionTree then looks up the namespace tag ids and metadata description ids and
 * builds gaBase, an in-memory tree of gallery albums and their image titles. Next it fills
 * dtMediaAlbumInfo with a row for each album tag a visible photo carries, marking whether a
 * gallery image title matches the photo's media id, and finally walks the tag hierarchy into a
 * TreeView. The photo list, tree icons, album lookup and metadata text methods all read that
 * state, and UpdateImageInfoAfterUploading rebuilds it.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Collections;
using System.Collections.Specialized;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Diagnostics;




namespace Pix2Gallery2
{
	/// <summary>
	/// Instances share the static PSEConn, so opening a catalog through one instance replaces it
	/// for all of them. The id fields, gaBase and dtMediaAlbumInfo are filled by
	/// PopulateCollectionTree and read by the photo list, icon and metadata methods, so that call
	/// has to come first.
	/// </summary>
	class PSE6Interface
	{

        /// <summary>
        /// Path last passed to ConnectToPSEDB; DisconnectFromPSEDB resets it.
        /// </summary>
        private string            DBPath;
        /// <summary>
        /// Names of the namespace tags whose parent_id is 0; PopulateCollectionTree finds the roots
        /// of the album, smart collection and user tag trees through them.
        /// </summary>
        private const string      strTNColl = "collection_ns";
        private const string      strTNSmartColl = "smartcollect_ns";
        private const string      strTagTypeNameSmartColl = "smartcoll";
        private const string      strTNUserNS = "user_ns";
        private const string      strTNStackNS = "stack_ns";
        private const string      strTNPeople = "People";
        private const string      strTNPlaces = "Places";
        private const string      strTNEvents = "Events";
        private const string      strTNOther = "Other";
        private const string      strTNHidden = "Hidden";
        /// <summary>
        /// Name and type_name of the tag whose members both media queries leave out; its id is kept
        /// in intHiddenTagId.
        /// </summary>
        private const string      strTagTypeNameHidden = "hidden";
        /// <summary>
        /// Identifiers looked up in metadata_description_table; the resulting ids pick the rating,
        /// caption and notes values out of the metadata tables in the media queries.
        /// </summary>
        private const string      strRatingMetadataIdentifier = "xmp:Rating";
        private const string      strCaptionMetadataIdentifier = "tiff:ImageDescription";
        private const string      strNotesMetadataIdentifier = "album:notes";
        
        /// <summary>
        /// Description and tag ids set at the start of PopulateCollectionTree; they hold 0 until it
        /// runs.
        /// </summary>
        private int intRatingMetadataId;
        private int intHiddenTagId;
        private int intCaptionMetadataId;
        private int intNotesMetadataid;
        /// <summary>
        /// Id of the collection_ns tag: the stop point when GetTagsList walks album tag parents,
        /// and the root gallery album's PSEAlbumID.
        /// </summary>
        private int intCollTopLevelId;

        /// <summary>
        /// Id of the smartcollect_ns tag, also stored as the root gallery album's AltPSEAlbumID so
        /// albums under the gallery root can be matched to smart collections.
        /// </summary>
        private int intSmartCollTopLevelId;

        /// <summary>
        /// Id of the first child of the smart collection tag, the one with the lowest
        /// sibling_index. GetMostRecentAlbum gives every recent photo this id as its album id, so
        /// those photos are listed under that node.
        /// </summary>
        private int intSmartCollFirstLevelId;

        /// <summary>
        /// Id of the user_ns tag: the stop point for tag paths in GetTagsList and the root gallery
        /// album's PSETagAlbumID.
        /// </summary>
        private int intUserTopLevelId;

        private int intCurrentCollTopLevelId;
        
        /// <summary>
        /// Gallery connection stored by ConnectToPSEDB even when the catalog failed to open; album
        /// lists, picture lists and album creation all go through it.
        /// </summary>
        private Gallery2Interface G2int;

        /// <summary>
        /// The image index PopulatePhotoListFromAlbumImageList gives a photo already in the gallery.
        /// </summary>
        public int pictureUploadedIndex = 3;

         private NameValueCollection AlbumImageList = new NameValueCollection(); 

         /// <summary>
         /// Tag id of each tree node ProcessPSEAlbum adds, in the order the nodes are added.
         /// </summary>
         private ArrayList arlPSEAlbumId = new ArrayList();

         private NameValueCollection albumMediaList = new NameValueCollection();

         /// <summary>
         /// A row for each photo and album tag pair, plus the recent-photo rows. It is rebuilt from
         /// scratch by PopulateDtMediaAlbumInfo and read through AlbumID filters by the photo list
         /// and the tree icons.
         /// </summary>
         private DataTable dtMediaAlbumInfo;

         /// <summary>
         /// Lists the catalog's metadata descriptions. It runs through the enclosing class's static
         /// PSEConn, so it reads whichever catalog is open at the time.
         /// </summary>
         public class PhotoItemInfo
         {
             /// <summary>
             /// Returns the non-blob metadata descriptions with columns id, identifier, data_type
             /// and multi_item, sorted by identifier. A failed query leaves the table empty, so a
             /// failure and an empty description table both give null, and callers must test for
             /// null.
             /// </summary>
             public DataTable GetItemInfo()
             {
                 DataTable dtReturn = new DataTable();
                 string strSQLGetItemInfo;

                 strSQLGetItemInfo = string.Format("SELECT id, identifier,data_type,can_have_multiple_items as multi_item  FROM metadata_description_table where  data_type <> 'blob_type' order by identifier;");

                 try
                 {
                     SQLiteDataAdapter sda = (new SQLiteDataAdapter(strSQLGetItemInfo, PSEConn));
                     sda.Fill(dtReturn);

                 }
                 catch (Exception ex)
                 {
                     MessageBox.Show("Error while excecuting SQL statement: " + strSQLGetItemInfo + "  Exception: " + ex.Message);
                     Trace.WriteLine("Error in GetItemInfo while excecuting SQL Statement: >" + strSQLGetItemInfo + "<  Exception: " + ex.Message);
                 }

                 if (dtReturn.Rows.Count > 0)
                 {

                     return dtReturn;
                 }
                 return null;
             }
         }

		/// <summary>
		/// Returns false when the catalog could not be opened; the caller then loads nothing.
		/// </summary>
		public bool ConnectToPSEDB(string DBPath, Gallery2Interface g2Int)
		{
            // Stays true unless closing, setting the connection string or opening throws. The
            // gallery interface is stored after the try either way.
            bool connected = true;

            this.DBPath = DBPath;
            try
            {
                // A catalog still open is closed first, so the new one replaces it.
                PSEConn.Close();
                // The path goes straight into the connection string as the Data Source value.
                PSEConn.ConnectionString = string.Format("Data Source={0}", DBPath);
                PSEConn.Open();

            }
            catch (Exception ex)
            {
                MessageBox.Show("Error while connecting to database: " + DBPath + "  Exception: " + ex.Message);
                Trace.WriteLine("Error in ConnectToPSEDB while connecting to database: >" + DBPath + "<  Exception: " + ex.Message);
                connected = false;
            }
            G2int = g2Int;
            return connected;
		}

		/// <summary>
		/// Clears the cached album image list and closes the shared connection. gaBase and
		/// dtMediaAlbumInfo keep their contents until the next population.
		/// </summary>
		public void DisconnectFromPSEDB()
		{
            if (AlbumImageList != null)
            {
                AlbumImageList.Clear();
            }

            DBPath = "";
            PSEConn.Close();
 
}

		/// <summary>
		/// The ids have to be looked up first: PopulategaBase maps the gallery root onto the
		/// collection, smart collection and user tag ids, and the media queries embed the hidden
		/// tag and metadata ids. gaBase has to exist before PopulateDtMediaAlbumInfo, which asks it
		/// whether each photo is in the gallery. The tree is then filled in three passes, smart
		/// collections, albums and user tags, each adding its first-level tags as root nodes.
		/// </summary>
		public void PopulateCollectionTree(ref TreeView tvAlbums)
		{
            string strSQLGetColl;

            // The hidden tag is found by name and type rather than by parent.
            intHiddenTagId = GetTagId(strTNHidden, strTagTypeNameHidden);

            // Description ids the media queries use to pick rating, notes and caption; a missing
            // identifier gives 0.
            intRatingMetadataId = getMetadataId(strRatingMetadataIdentifier);
            intNotesMetadataid = getMetadataId(strNotesMetadataIdentifier);
            intCaptionMetadataId = getMetadataId(strCaptionMetadataIdentifier);
            // Namespace tags are looked up under parent_id 0. The smart collection's first child,
            // at sibling_index 0 or above with the lowest first, is also kept for the recent-photo
            // rows.
            intSmartCollTopLevelId = GetTagId(strTNSmartColl, 0);
            intSmartCollFirstLevelId = GetTagId(intSmartCollTopLevelId, 0);
            intCollTopLevelId = GetTagId(strTNColl, 0);
            intUserTopLevelId = GetTagId(strTNUserNS, 0);

            PopulategaBase();
            // Console dump of the gaBase tree just built.
            TestOutputGalleryAlbum(gaBase, 0);

            PopulateDtMediaAlbumInfo();

            DataTable dtSmartTag = new DataTable();

            int intSmartCollTagId;
            intCurrentCollTopLevelId = intSmartCollTopLevelId;
            DataTable dtTag = new DataTable();
            // Loads the children of the smart collection tag, lowest sibling_index first. An id of
            // 0 means none came back and the pass is skipped. Row 0 of dtTag is the first child,
            // which ProcessPSEAlbum adds before walking its siblings.
            intSmartCollTagId = GetTagId(intSmartCollTopLevelId, 0, ref dtTag);
            if (intSmartCollTagId != 0)
            {
                // New node for recursion
                TreeNode tnVPSmartCollection;
                // Needed only for the ref parameter: with isTopLevel true the nodes go straight
                // into tvAlbums.Nodes.
                tnVPSmartCollection = new TreeNode();

                ProcessPSEAlbum(dtTag, ref tvAlbums, ref tnVPSmartCollection, true);
            }


            DataTable dtPSECollTag1 = new DataTable();
            intCollTopLevelId = GetTagId(strTNColl, 0, ref dtPSECollTag1);

            DataTable dtTag1 = new DataTable();


            int intPSEFirstCollTagId;
            intCurrentCollTopLevelId = intCollTopLevelId;
            DataTable dtTag2 = new DataTable();
            // Same pattern for the album tree: the children of collection_ns become root nodes.
            intPSEFirstCollTagId = GetTagId(intCollTopLevelId, 0, ref dtTag2);
            if (intPSEFirstCollTagId != 0)
            {
                // New node for recursion
                TreeNode tnVPCollection;
                tnVPCollection = new TreeNode();

                ProcessPSEAlbum(dtTag2, ref tvAlbums, ref tnVPCollection, true);
            }


            int intPSEUserCollTagId;
            // The children of user_ns become root nodes too. GetTagId gives the ref table a new
            // instance, so reusing dtPSECollTag1 carries no earlier rows over.
            intPSEUserCollTagId = GetTagId(intUserTopLevelId, 0, ref dtPSECollTag1);
            if (intPSEUserCollTagId != 0)
            {
                // New node for recursion
                TreeNode tnVPColllectionUser;
                tnVPColllectionUser = new TreeNode();
                ProcessPSEAlbum(dtPSECollTag1, ref tvAlbums, ref tnVPColllectionUser, true);

            }
            return;

        }

        /// <summary>
        /// Fills dtMostRecent with visible photos whose search_date_begin is later than the start
        /// of the day six months before now, newest first. The columns carry the same names as the
        /// per-album query in PopulateDtMediaAlbumInfo. Every row gets intSmartCollFirstLevelId as
        /// tag_id and 'Last 6 Months' as name, so the rows can be imported there and appear under
        /// that smart collection node.
        /// </summary>
        public void GetMostRecentAlbum(ref DataTable dtMostRecent)
        {
            string strSQLGetMediaInfo;
            string strMediaDate;


            DateTime curDate = DateTime.Now;
            DateTime sixMonthsAgo = curDate.AddMonths(-6);
            // Dates are stored as fixed-width yyyyMMddTHHmmss text, so the plain string comparison
            // in the query orders them like dates; T000000 puts the cut-off at the start of that
            // day.
            strMediaDate = sixMonthsAgo.ToString("yyyyMMdd") + "T000000";

            // DISTINCT folds a photo's several tag joins into one row, since no selected column
            // depends on the tag. location is the volume's drive path, or its serial plus '/' when
            // the drive path is empty, followed by the file path. rating comes from integer
            // metadata, and notes and caption come from string metadata, each picked by
            // description id. The two "is null" tests drop photos carrying the hidden tag and
            // stacked versions whose media_index is not 0.
            strSQLGetMediaInfo = "SELECT distinct mt.id as id, filename_search_index, volume_id, media_id, {0} as tag_id, 0 as media_index,  'Last 6 Months' as name, 'smartcollect' as type_name, (select  drive_path_if_builtin as drive_location from volume_table where id = mt.volume_id AND drive_path_if_builtin > ''  union select  serial || '/' as drive_location from volume_table where id = mt.volume_id AND drive_path_if_builtin = '' ) || mt.full_filepath as location, ( SELECT metadata_integer_table.value FROM media_to_metadata_table INNER JOIN metadata_integer_table ON media_to_metadata_table.metadata_id = metadata_integer_table.id WHERE media_to_metadata_table.media_id = mt.id AND metadata_integer_table.description_id = {1}) as rating , (SELECT mst.value FROM media_to_metadata_table  mtm INNER JOIN metadata_string_table mst ON mtm.metadata_id=mst.id WHERE mtm.media_id = mt.id AND mst.description_id = {2}) as notes, (SELECT mst.value FROM media_to_metadata_table  mtm INNER JOIN metadata_string_table mst ON mtm.metadata_id=mst.id WHERE mtm.media_id = mt.id AND mst.description_id = {3}) as caption, search_date_begin as MediaDate FROM media_table mt"
                                        + "  INNER JOIN tag_to_media_table t2m on mt.id=t2m.media_id INNER JOIN tag_table tt on t2m.tag_id=tt.id where (tt.type_name = 'collection' " 
                                        + " OR tt.type_name = 'user' " 
                                        + " OR tt.type_name = 'collection_ns' " 
                                        + " OR tt.type_name like 'user_p%' " 
                                        + " OR tt.type_name like 'user_event%' " 
                                        + " OR tt.type_name like 'user_misc%' " 
                                        + " OR tt.type_name = 'smartcollect' ) " 
                                        + " AND (SELECT  media_id FROM tag_to_media_table WHERE "  
						                + " media_id = mt.id " 
							            + " AND tag_id = {4}) is null " 
						                + " AND ((SELECT media_index  FROM version_stack_to_media_table WHERE "
                                        + "media_id = mt.id) is  null OR (SELECT media_index  FROM version_stack_to_media_table WHERE "  
                                        + "media_id = mt.id) = 0) AND mt.search_date_begin > '{5}' order by mt.search_date_begin desc";

            // Format slots: {0} recent album id, {1} rating, {2} notes and {3} caption description
            // ids, {4} hidden tag id, {5} cut-off date text.
            strSQLGetMediaInfo = string.Format(strSQLGetMediaInfo, intSmartCollFirstLevelId, intRatingMetadataId,
                                                intNotesMetadataid, intCaptionMetadataId, intHiddenTagId, strMediaDate);

                   // On failure the error is shown and traced and the method returns normally, so
                   // the caller continues with whatever the table holds.
                   try
                   {
                       SQLiteDataAdapter sda = (new SQLiteDataAdapter(strSQLGetMediaInfo, PSEConn));
                       sda.Fill(dtMostRecent);
                   }
                   catch (Exception ex)
                   {
                       MessageBox.Show("Error while excecuting SQL statement: " + strSQLGetMediaInfo + "  Exception: " + ex.Message);
                       Trace.WriteLine("Error in PopulateMostRecentAlbum while excecuting SQL Statement: >" + strSQLGetMediaInfo + "<  Exception: " + ex.Message);
                   }

        }

		/// <summary>
		/// Adds the tag in row 0 of dtTagToProcess, then its whole subtree, then each later
		/// sibling. Children come from GetTagId(id, 0) and siblings from GetTagId(parent_id,
		/// sibling_index + 1), and each step recurses, so the call depth grows with both tree depth
		/// and sibling count. Row 0 has to exist; the callers only call after GetTagId returned a
		/// non-zero id.
		/// </summary>
		private void ProcessPSEAlbum(DataTable dtTagToProcess, ref TreeView tvAlbums, ref TreeNode tnParent, bool isTopLevel)
		{                        		
            TreeNode tnVirtualPath;

            // A tag of type collection_intel_viiv gets no node and its children are not visited,
            // but its later siblings still are, through the sibling step below.
            if (dtTagToProcess.Rows[0]["type_name"].ToString() != "collection_intel_viiv")
			{

                if (isTopLevel)

                {
                    // Top-level passes add to the tree root; tnParent is used only on deeper
                    // levels.
                    tnVirtualPath = tvAlbums.Nodes.Add(dtTagToProcess.Rows[0]["name"].ToString());
                }
                else
                {

                    tnVirtualPath = tnParent.Nodes.Add(dtTagToProcess.Rows[0]["name"].ToString());
                }

                // May not currenttly be used

                tnVirtualPath.Name = dtTagToProcess.Rows[0]["id"].ToString();

                // Records the tag id in the order the nodes are inserted.
                arlPSEAlbumId.Add(Convert.ToInt32(dtTagToProcess.Rows[0]["id"]));
                
                PopulateImageExists(Convert.ToInt32(dtTagToProcess.Rows[0]["id"]));

                DataTable dtChildBranch = new DataTable();
                int intChildBranch;

                // Children of this tag, lowest sibling_index first, so row 0 is the first child.
                intChildBranch = GetTagId(Convert.ToInt32(dtTagToProcess.Rows[0]["id"]), 0, ref dtChildBranch);

                if (intChildBranch != 0)
                {

                    ProcessPSEAlbum(dtChildBranch, ref tvAlbums, ref tnVirtualPath, false);
                }
			}

            // same thing for bank of leafs hanging off this node

            DataTable dtSibling = new DataTable();
            int intSiblingBranch;

            // Next sibling: same parent and a sibling_index at least one past this tag's, sorted,
            // so gaps in the numbering are stepped over. With siblings at indexes 0, 1 and 4, the
            // call from index 1 asks for 2 or more and gets the tag at 4.
            intSiblingBranch = GetTagId(Convert.ToInt32(dtTagToProcess.Rows[0]["parent_id"]), (Convert.ToInt32(dtTagToProcess.Rows[0]["sibling_index"]) + 1), ref dtSibling);

            if (intSiblingBranch != 0)
            {
                // Siblings keep the caller's parent node and level.
                ProcessPSEAlbum(dtSibling, ref tvAlbums, ref tnParent, isTopLevel);
            }
        return;
		}

        public string ReturnFullTreeIndex(TreeNode tnPar)
        {

                return "";

        }

        /// <summary>
        /// Shows the photos of the album tag whose id is FolderIdArray[0]; other elements are
        /// ignored and an empty array throws. Each item's text is the media id, followed by file
        /// name, full path, short caption, rating and date columns. Its check box and icon come
        /// from ExistsInGallery in dtMediaAlbumInfo, which has to be built first.
        /// </summary>
        public void PopulatePhotoListFromAlbumImageList(ListView lvPhoto, uint[] FolderIdArray)
        {
            lvPhoto.Items.Clear();

            int intLocationCount;
            int intLocationCounter;

            String strFilter;
            string strMediaId;
            int intMediaId;
            string strMediaIdOld ="";


            // The id is quoted, and DataTable.Select converts the literal to the int column type
            // when comparing; for example, id 42 gives AlbumID = '42'.
            strFilter = "AlbumID = '" + FolderIdArray[0].ToString() + "'";

            DataRow[] dtAlbumView = dtMediaAlbumInfo.Select(strFilter);

            intLocationCount = dtAlbumView.Length;


            for (intLocationCounter = 0; intLocationCounter < intLocationCount; intLocationCounter++)
            {
                string imageCaption;

                strMediaId = dtAlbumView[intLocationCounter]["MediaID"].ToString();

                ListViewItem newItem;

                newItem = lvPhoto.Items.Add((string)dtAlbumView[intLocationCounter]["MediaID"].ToString());
                newItem.SubItems.Add((string)dtAlbumView[intLocationCounter]["FileName"].ToString());
                newItem.SubItems.Add((string)dtAlbumView[intLocationCounter]["FullPath"].ToString());
                newItem.SubItems.Add((string)dtAlbumView[intLocationCounter]["ShortCaption"].ToString());
                newItem.SubItems.Add((string)dtAlbumView[intLocationCounter]["Rating"].ToString());
                newItem.SubItems.Add((string)dtAlbumView[intLocationCounter]["MediaDate"].ToString());

                string existsInGallery;

                // The bool column converts to True or False; a null cell falls to the default
                // branch.
                existsInGallery = (string)dtAlbumView[intLocationCounter]["ExistsInGallery"].ToString();

                // Every photo starts checked; only the uploaded case clears it.
                newItem.Checked = true;
                switch (existsInGallery)
                {
                    case "True":
                        // Unchecked before the icon is set, since the windows refuse check
                        // changes on a photo that already shows as uploaded.
                        newItem.Checked = false;
                        // The literal 3 equals pictureUploadedIndex's initial value, so a change
                        // to one needs the same change to the other for both to mark the same
                        // state.
                        newItem.ImageIndex = 3;
                        break;
                    case "False":
                        // Index 1 marks a photo not found in the gallery, and index 0 covers any
                        // other value.
                        newItem.ImageIndex = 1;
                        break;


                    default:
                        newItem.ImageIndex = 0;
                        break;
                }
                


            }




        }

        /// <summary>
        /// Rebuilds dtMediaAlbumInfo. One query returns a row for each album, smart collection or
        /// user tag a visible photo carries, sorted by tag and then media_index.
        /// GetMostRecentAlbum's rows are appended, and every row is converted through the DataRow
        /// overload. It needs the metadata and hidden tag ids and gaBase, so both callers run
        /// PopulategaBase first.
        /// </summary>
        private void PopulateDtMediaAlbumInfo()
        {
            int intLocationCount;
            int intLocationCounter;

            string strSQLGetMediaInfo;
            string strMediaId;
            int intMediaId;

            // Slightly convoluted but media_index == 0 will ensure that these are stack images rather than plain images, 
            // media_index 0 tags are shown in version stacks while other indices are not shown

            strSQLGetMediaInfo = "SELECT mt.id, mt.filename_search_index, mt.volume_id, t2m.media_id,  t2m.tag_id, t2m.media_index,  tt.name, tt.type_name, (select  drive_path_if_builtin as drive_location from volume_table where id = mt.volume_id AND drive_path_if_builtin > '' union select  serial || '/' as drive_location from volume_table where id = mt.volume_id AND drive_path_if_builtin = '') ||  mt.full_filepath as location, ( SELECT metadata_integer_table.value FROM media_to_metadata_table INNER JOIN metadata_integer_table "
                                       + " ON media_to_metadata_table.metadata_id = metadata_integer_table.id WHERE media_to_metadata_table.media_id = mt.id "
                                       + " AND metadata_integer_table.description_id = {0}) as rating , (SELECT mst.value FROM media_to_metadata_table "
                                       + " mtm INNER JOIN metadata_string_table mst ON mtm.metadata_id=mst.id "
                                       + " WHERE mtm.media_id = mt.id AND mst.description_id = {1}) as notes, (SELECT mst.value FROM media_to_metadata_table "
                                       + " mtm INNER JOIN metadata_string_table mst ON mtm.metadata_id=mst.id "
                                       + " WHERE mtm.media_id = mt.id AND mst.description_id = {2}) as caption, mt.search_date_begin as MediaDate FROM media_table mt"
                                       + "  INNER JOIN tag_to_media_table t2m on mt.id=t2m.media_id INNER JOIN tag_table tt on t2m.tag_id=tt.id where (tt.type_name = 'collection' "
                                       + " OR tt.type_name = 'user' "
                                       + " OR tt.type_name = 'collection_ns' "
                                       + " OR tt.type_name like 'user_p%' "
                                       + " OR tt.type_name like 'user_event%' "
                                       + " OR tt.type_name like 'user_misc%' "
                                       + " OR tt.type_name = 'smartcollect' ) "
                                       + " AND (SELECT  media_id FROM tag_to_media_table WHERE "
						               + " media_id = mt.id "
							           + " AND tag_id = {3}) is null " 
						               + " AND ((SELECT media_index  FROM version_stack_to_media_table WHERE "
                                       + "media_id = mt.id) is  null OR (SELECT media_index  FROM version_stack_to_media_table WHERE "
                                       + "media_id = mt.id) = 0) order by tag_id, media_index";

            // Slots: {0} rating, {1} notes and {2} caption description ids, {3} hidden tag id.
            strSQLGetMediaInfo = string.Format(strSQLGetMediaInfo, intRatingMetadataId, intNotesMetadataid, intCaptionMetadataId, intHiddenTagId);

            DataTable dtGetMediaInfo = new DataTable();
            
                   // On failure the error is shown and the table holds no query rows; the recent
                   // rows are still appended below.
                   try
                   {
                       SQLiteDataAdapter sda = (new SQLiteDataAdapter(strSQLGetMediaInfo, PSEConn));
                       sda.Fill(dtGetMediaInfo);
                   }
                   catch (Exception ex)
                   {
                       MessageBox.Show("Error while excecuting SQL statement: " + strSQLGetMediaInfo + "  Exception: " + ex.Message);
                       Trace.WriteLine("Error in PopulateDtMediaAlbumInfo while excecuting SQL Statement: >" + strSQLGetMediaInfo + "<  Exception: " + ex.Message);
                   }


                   //Appending most recents

                   DataTable dtMostRecentItems = new DataTable();

                   GetMostRecentAlbum(ref dtMostRecentItems);

                   // Adding most recents onto the album info

                   foreach (DataRow dr in dtMostRecentItems.Rows)
                   {
                       dtGetMediaInfo.NewRow();
                       // ImportRow matches columns by name, which is why the recent query aliases
                       // its columns to the same names. Its tag_id of intSmartCollFirstLevelId
                       // files these rows under that album.
                       dtGetMediaInfo.ImportRow(dr);
               
                   }
                   
            
            // Counted after the import, so the loop covers the recent rows too.
            intLocationCount = dtGetMediaInfo.Rows.Count;

            // Replaces the previous table, so rows from an earlier run are dropped rather than
            // doubled.
            CreateDtMediaAlbumInfo();

            
            for (intLocationCounter=0; intLocationCounter < intLocationCount; intLocationCounter++)
            {
                PopulateDtMediaAlbumInfo(dtGetMediaInfo.Rows[intLocationCounter]);
            }


        }

        /// <summary>
        /// Turns one query row into a dtMediaAlbumInfo row. tag_id becomes AlbumID, caption the
        /// short caption and notes the long caption, a missing rating becomes 0, and
        /// ExistsInGallery comes from the gallery album mapped to the tag. media_id and tag_id have
        /// to be non-null integers.
        /// </summary>
        private void PopulateDtMediaAlbumInfo( DataRow drAlbumImage)
        {
            int MediaID= Convert.ToInt32(drAlbumImage["media_id"]);
            int AlbumID= Convert.ToInt32(drAlbumImage["tag_id"]);

            int Rating;
            
            
            if (drAlbumImage["rating"] == DBNull.Value) 
            {
                Rating = 0;
            }
            else
            {

     
                Rating = Convert.ToInt32(drAlbumImage["rating"]);
            }

            // True when the gallery album mapped to this tag holds an image whose title, with its
            // extension removed, equals the media id; media 345 is found through an image titled
            // 345.jpg.
            bool ExistsInGallery = this.gaBase.ImageExists(MediaID,AlbumID);
            
            
            // MediaDate has to match yyyyMMddTHHmmss exactly, with T as a literal character. Any
            // other text throws FormatException, which nothing here catches, so one bad date ends
            // the rebuild at that row.
            DateTime MediaDate = DateTime.ParseExact(drAlbumImage["MediaDate"].ToString(), "yyyyMMddTHHmmss", null);
            // A null caption or notes cell turns into an empty string through ToString.
            PopulateDtMediaAlbumInfo(AlbumID, MediaID, drAlbumImage["location"].ToString(), drAlbumImage["filename_search_index"].ToString(), drAlbumImage["caption"].ToString(), drAlbumImage["notes"].ToString(), Rating, ExistsInGallery, MediaDate);



        }




        
        /// <summary>
        /// Adds one row. ID is filled by auto-increment, so the caller never supplies it.
        /// </summary>
        private void PopulateDtMediaAlbumInfo(int AlbumID, int MediaID, string FullPath, string FileName, string ShortCaption, string LongCaption, int Rating, bool ExistsInGallery, DateTime MediaDate)
        {
            DataRow drAlbumInfo;

            drAlbumInfo = dtMediaAlbumInfo.NewRow();
            drAlbumInfo["AlbumID"] = AlbumID;
             drAlbumInfo["MediaID"] = MediaID;
             drAlbumInfo["FullPath"] = FullPath;
             drAlbumInfo["FileName"] = FileName;
             drAlbumInfo["ShortCaption"] = ShortCaption;
             drAlbumInfo["LongCaption"] = LongCaption;
             drAlbumInfo["Rating"] = Rating;
             drAlbumInfo["ExistsInGallery"] = ExistsInGallery;
             drAlbumInfo["MediaDate"] = MediaDate;
             
             if (ExistsInGallery) 
             {Console.WriteLine("Exists");
             }


            dtMediaAlbumInfo.Rows.Add(drAlbumInfo);

        }
        
        /// <summary>
        /// Builds the empty schema. ID is a read-only auto-incrementing key starting at 1, which
        /// keeps rows distinct even when the same photo appears twice under one album, for example
        /// once through its own tag and once through the recent query.
        /// </summary>
        private void CreateDtMediaAlbumInfo()
        {
            dtMediaAlbumInfo = new DataTable();
            dtMediaAlbumInfo.Columns.Add("ID", typeof(int));
            dtMediaAlbumInfo.Columns.Add("AlbumID", typeof(int));
            dtMediaAlbumInfo.Columns.Add("MediaID", typeof(int));
            dtMediaAlbumInfo.Columns.Add("FullPath", typeof(string));
            dtMediaAlbumInfo.Columns.Add("FileName", typeof(string));
            dtMediaAlbumInfo.Columns.Add("ShortCaption", typeof(string));
            dtMediaAlbumInfo.Columns.Add("LongCaption", typeof(string));
            dtMediaAlbumInfo.Columns.Add("Rating", typeof(int));
            dtMediaAlbumInfo.Columns.Add("ExistsInGallery", typeof(bool));
            dtMediaAlbumInfo.Columns.Add("MediaDate", typeof(DateTime));

            dtMediaAlbumInfo.PrimaryKey = new DataColumn[] { dtMediaAlbumInfo.Columns["ID"] };
            dtMediaAlbumInfo.Columns["ID"].AutoIncrement = true;
            dtMediaAlbumInfo.Columns["ID"].AutoIncrementSeed = 1;
            dtMediaAlbumInfo.Columns["ID"].ReadOnly = true;
 
        }


		private GalleryAlbum gaBase;



		/// <summary>
		/// Returns the gallery album id for the node selected in tvColl, creating any gallery
		/// albums missing along its path. A node has to be selected; with none, CreateGalleryAlbum
		/// reads from a null node and throws. A failed album list fetch is treated as an empty
		/// list.
		/// </summary>
		public string ReturnAlbum(TreeView tvColl, Gallery2Interface G2int)
		{
            TreeNode tnAlbumCurrent = tvColl.SelectedNode;
            NameValueCollection nvGallery2AlbumListNew = new NameValueCollection(G2int.GetAlbumList() ?? new NameValueCollection());
            Console.WriteLine("album_count: " + nvGallery2AlbumListNew["album_count"]);
         
            int intAlbumCount;

            // Convert.ToInt32 of a missing key yields 0, so a missing count means no albums.
            intAlbumCount = Convert.ToInt32(nvGallery2AlbumListNew["album_count"]);

            // Loop is for debugging only

            for (int intDisplayLoop = 1; intDisplayLoop <= intAlbumCount; intDisplayLoop++)
            {
                string strKeyParent;
                string strKeyName;
                string strKeyTitle;

                strKeyParent = "album.parent." + intDisplayLoop.ToString();
                strKeyName = "album.name." + intDisplayLoop.ToString();
                strKeyTitle = "album.title." + intDisplayLoop.ToString();

            }
 
            

            return CreateGalleryAlbum(tnAlbumCurrent, nvGallery2AlbumListNew, G2int, false);

            

		}

        /// <summary>
        /// Resolves a node's gallery album by first resolving its parent's. A root node's parent is
        /// the gallery's top album, the one whose parent key is 0; any other node gets its parent
        /// id from a recursive call. It then looks under that parent for an album whose title
        /// equals the node text, and creates one when none matches. For example, with Trips
        /// selected under root node Family and gallery top album 7, the call for Family finds album
        /// 12 titled Family under 7 and returns 12. The call for Trips finds no Trips under 12, so
        /// it creates it and returns the new id.
        /// </summary>
        private string CreateGalleryAlbum(TreeNode tnCollPar, NameValueCollection nvColl, Gallery2Interface G2int, bool GalleryCreated)
        {
            bool ParCreated = false;
            string strParentGalleryId = "";

            int intAlbumCount;

            TreeNode tnCollSub = tnCollPar.Parent;

            // See if this is the top level collection item

            if (!tnCollPar.Level.Equals(0))
            {
                // Load up the parent object for its ID

                strParentGalleryId = CreateGalleryAlbum(tnCollSub, nvColl, G2int, ParCreated);
            }
            else
            {
                // Find the G2 album id based on the now existing parent
                intAlbumCount = Convert.ToInt32(nvColl["album_count"]);

                // Album list keys run from 1 to album_count as album.parent.N, album.name.N (the
                // id) and album.title.N. If several albums have parent 0, the last one wins.
                for (int index = 1; index <= intAlbumCount; index++)
                {
                    string strKeyParent;
                    string strKeyName;
                    string strKeyTitle;
                   
                    strKeyParent = "album.parent." + index.ToString();
                    strKeyName = "album.name." + index.ToString();
                    strKeyTitle = "album.title." + index.ToString();

                    if (nvColl[strKeyParent] == "0")
                    {
                        strParentGalleryId = nvColl[strKeyName];
                    }


                }
            }

            intAlbumCount = Convert.ToInt32(nvColl["album_count"]);

            // nvColl is the list fetched before this path was resolved. An album created for a
            // parent in this same call chain is not in it, so that parent's children always go on
            // to the creation step.
            for (int index = 1; index <= intAlbumCount; index++)
            {
                string strKeyParent;
                string strKeyName;
                string strKeyTitle;

                strKeyParent = "album.parent." + index.ToString();
                strKeyName = "album.name." + index.ToString();
                strKeyTitle = "album.title." + index.ToString();

                //Find the G2 album id and return it.

                if (nvColl[strKeyParent] == strParentGalleryId && tnCollPar.Text == nvColl[strKeyTitle] )
                {
                    GalleryCreated = false;

                    return nvColl[strKeyName];
                }
            }
        
                // Couldn't find it in the G2 gallery, so create it

                intAlbumCount = Convert.ToInt32(nvColl["album_count"]);

                if (!ParCreated)
                    for (int index = 1; index <= intAlbumCount; index++)
                    {
                        string strKeyParent;
                        string strKeyName;
                        string strKeyTitle;

                        strKeyParent = "album.parent." + index.ToString();
                        strKeyName = "album.name." + index.ToString();
                        strKeyTitle = "album.title." + index.ToString();

                        //Find the G2 album id and return it.

                        if (nvColl[strKeyParent] == strParentGalleryId && tnCollPar.Text == nvColl[strKeyTitle])
                        {
                            GalleryCreated = false;
                            return nvColl[strKeyName];
                        }
                    }
            

                // Titles are compared with ==, which is exact and case-sensitive. A failed create
                // is only reported; the lookup below then finds nothing and the method returns a
                // single space.
                if (!G2int.CreateNewAlbum(tnCollPar.Text, "", strParentGalleryId))
                {
                    MessageBox.Show("Error in creating album.");
                }
                 

                // Fetched again because CreateNewAlbum returns only success or failure; the new
                // album is found by its parent and title.
                NameValueCollection nvGallery2AlbumListNew = new NameValueCollection(G2int.GetAlbumList() ?? new NameValueCollection());

                intAlbumCount = Convert.ToInt32(nvGallery2AlbumListNew["album_count"]);


                for (int index = 1; index <= intAlbumCount; index++)
                {
                    string strKeyParent;
                    string strKeyName;
                    string strKeyTitle;

                    strKeyParent = "album.parent." + index.ToString();
                    strKeyName = "album.name." + index.ToString();
                    strKeyTitle = "album.title." + index.ToString();

                    //Find the G2 album id and return it.

                    if (nvGallery2AlbumListNew[strKeyParent] == strParentGalleryId && nvGallery2AlbumListNew[strKeyTitle] == tnCollPar.Text)
                    {
                        return nvGallery2AlbumListNew[strKeyName];
                    }
                }

                // Shouldn't hit this point unless there is some sort of serious error

                return " ";
     



        }

        /// <summary>
        /// Sets each root node's icon from its subtree. It reads gaBase and dtMediaAlbumInfo, so it
        /// belongs after PopulateCollectionTree or UpdateImageInfoAfterUploading.
        /// </summary>
        public void SetCollectionTreeIcons(TreeView tvPSEColl)
        {
            Console.WriteLine("NodeCount right at the start: " + tvPSEColl.Nodes.Count);

            int intRootCollCounter;

            int intRootCollCount = tvPSEColl.Nodes.Count;

            if (intRootCollCount == 0)
            {
                // No collections loaded, so there should be not recursive iteration below

                return;
            }

            for (intRootCollCounter = 0; intRootCollCounter < intRootCollCount; intRootCollCounter++)
            {

                TreeNode tnPSEColl;

                tnPSEColl = tvPSEColl.Nodes[intRootCollCounter];


                if (tnPSEColl.Level == 0) //Cheap test to make sure that this is the root node
                {

                    SetCollectionNodeIcon(tnPSEColl, tvPSEColl, this.G2int);

                }

            }

        }

        /// <summary>
        /// Returns and shows 1, 2 or 3 for a node. A node with children takes the combination of
        /// its children's results and does not count its own photos: all 1 gives 1, all 3 gives 3,
        /// and any mix or any 2 gives 2. A leaf counts its photos in dtMediaAlbumInfo and checks
        /// each one against the gallery album mapped to its tag. For example, children returning 3
        /// and then 1 leave retRes at 3 after the first and 2 after the second.
        /// </summary>
        private int SetCollectionNodeIcon(TreeNode tnPSEColl, TreeView tvPSEColl, Gallery2Interface G2int)
        {
            Console.WriteLine("Processing node: " + tnPSEColl.Text);
            int retRes = 0; // 1 empty, 2 some way in, 3 all in

            
            int intNodeCollectionCount;

            intNodeCollectionCount = tnPSEColl.Nodes.Count;
            bool notLeaf = false;

            for (int intNodeCollectionCounter = 0; intNodeCollectionCounter < intNodeCollectionCount; intNodeCollectionCounter++)
            {
                TreeNode tnSubColl;

                tnSubColl = tnPSEColl.Nodes[intNodeCollectionCounter];

                if (tnSubColl.Parent != null)
                {
                    if (tnSubColl.Parent.Name == tnPSEColl.Name)
                    {
                        notLeaf = true;
                        Console.WriteLine("Calling self. i = " + intNodeCollectionCounter.ToString());
                        int NodeStatus = SetCollectionNodeIcon(tnSubColl, tvPSEColl, G2int);
                        if (retRes != 2) // Already settled on "some in", nothing can change that
                        {
                            switch (NodeStatus)
                            {
                                case 1:

                                    // If the current node is a parent and decendints, then settle for "some in" and this will be bubbled up

                                    if (retRes > 1) retRes = 2;
                                    else
                                        retRes = 1;
                                    break;
                                case 2: // The child has 'some in', that means this should be halfway in

                                    retRes = 2;
                                    break;
                                // A fully uploaded child keeps 3 only if no earlier child gave 1
                                // or 2.
                                case 3:

                                    if (retRes == 1 || retRes == 2)
                                    { retRes = 2; }
                                    else
                                    { retRes = 3; }
                                    break;

                            }
                        }

                    }
                }
            }


            if (!notLeaf)
            {
                int intPSEAlbumId;
                string db;

                // Node names have to be the numeric tag ids ProcessPSEAlbum sets; any other name
                // throws FormatException here.
                intPSEAlbumId = Convert.ToInt32(tnPSEColl.Name);

                // Gallery album id for this tag, or an empty string when no gallery album is
                // mapped to it. In that case no image is found below, so a leaf with photos gets
                // 1.
                db = gaBase.GetGalleryAlbumID(intPSEAlbumId);

                if (db != "") { Console.WriteLine("Here it is!!"); }

                // First we'll get photo count by going back when the filter was created in PopulatePhotoListFromAlbumImageList

                String strFilter;
                int intCurAlbPictureCount;

                strFilter = "AlbumID = '" + intPSEAlbumId.ToString() + "'";

                DataRow[] dtCurrentAlbumView = dtMediaAlbumInfo.Select(strFilter);

                intCurAlbPictureCount = dtCurrentAlbumView.Length;

                //Next we build a count of how many are in/out

                int intImagesInCount, intImagesOutCount;

                intImagesInCount = 0;
                intImagesOutCount = 0;

                for (int i = 0; i < intCurAlbPictureCount; i++)
                {

                    int MediaID = Convert.ToInt32(dtCurrentAlbumView[i]["MediaID"]);
                    Boolean db1;
                    

                    // Searched by gallery album id, so a match needs an image titled with the
                    // media id inside that very album.
                    db1 = gaBase.ImageExists(MediaID,db);


                    if (!db1) intImagesOutCount += 1;
                    else intImagesInCount += 1;
                }

                // A leaf with no photos has both counts at 0 and shows 1, the same as one with
                // nothing uploaded. For example, 4 photos with 1 found give in 1 and out 3, so 2.
                if (intImagesInCount == 0)
                {
                    retRes = 1;
                }
                else
		            if (intImagesOutCount == 0)
                    {
                        retRes = 3;
                    }
                    else
                    {
                        retRes = 2;
                    }

            }


    // The same index is used when the node is selected, so the icon stays the same on selection.
    tnPSEColl.ImageIndex = retRes;
    tnPSEColl.SelectedImageIndex = tnPSEColl.ImageIndex;
       
            

             return retRes;


        }

        public string ReturnTagsForPicture(uint pictureID, bool includePersonTags, bool includePlacesTags, bool includeEventsTags, bool includeOtherTags)
        {
         
            
                return "";
        }





        // Helper methods for dealing with tagID, these should maybe be wrapped into a class, but for now, they are not OOP

        private int GetTagId(string tagName, int parentId, ref DataTable dtTag)
        {

            // Finds a tag by exact name under a parent. FormatSQLiteString doubles the name's
            // quotes so it fits inside the SQL literal. Returns row 0's id, or 0 when nothing
            // matched or the query failed.
            string sqlStatement = string.Format("SELECT * FROM tag_table WHERE name = '{0}' AND parent_id = {1};", FormatSQLiteString(tagName.ToString()), parentId);
            return GetTagId(sqlStatement, ref dtTag);
        }

        /// <summary>
        /// Same lookup when only the id is wanted.
        /// </summary>
        private int GetTagId(string tagName, int parentId)
        {
            DataTable dtTag = new DataTable();

            return GetTagId(tagName, parentId, ref dtTag);
        }
        /// <summary>
        /// All children of parentId from siblingIndex up, sorted, so row 0 is the first child at or
        /// after that index; with siblingIndex 0 it is the first child of all.
        /// </summary>
        private int GetTagId(int parentId, int siblingIndex, ref DataTable dtTag)
        {

            string sqlStatement = string.Format("SELECT * FROM tag_table WHERE sibling_index >= {0} AND parent_id = {1} order by sibling_index;", siblingIndex, parentId);

            return GetTagId(sqlStatement, ref dtTag);
        }


        private int GetTagId(int parentId, int siblingIndex)
        {
            DataTable dtTag = new DataTable();

            return GetTagId(parentId, siblingIndex, ref dtTag);
        }

        /// <summary>
        /// Returns the id of the first tag with this name and type. ExecuteScalar gives null when
        /// no row comes back, and Convert.ToInt32 turns that into 0. Errors go only to the console
        /// and also give 0.
        /// </summary>
        private int GetTagId(string tagName, string tagTypeName)
        {
            int tagId = 0;

            string sqlStatement = string.Format("SELECT id FROM tag_table WHERE name = '{0}' AND type_name = '{1}';", FormatSQLiteString(tagName), FormatSQLiteString(tagTypeName));

            SQLiteCommand sqlCommand = new SQLiteCommand(sqlStatement, PSEConn);

            try
            {
                tagId = Convert.ToInt32(sqlCommand.ExecuteScalar());
            }
            catch (Exception ex)
            {

                Console.WriteLine(ex.Message);
            }



             return tagId;
        }


        private int GetTagId(string tagName, string tagTypeName, ref DataTable dtTag)
        {

            string sqlStatement = string.Format("SELECT * FROM tag_table WHERE name = '{0}' AND type_name = '{1}';", FormatSQLiteString(tagName), FormatSQLiteString(tagTypeName));

            return GetTagId(sqlStatement, ref dtTag);
        }

        /// <summary>
        /// Shared by the other overloads. dtTag always gets a new table, so afterwards the caller's
        /// reference points at this query's rows. Returns row 0's id, or 0 when no row came back; a
        /// failed query is shown and traced and then also gives 0.
        /// </summary>
        private int GetTagId(string sqlStatement, ref DataTable dtTag)
        {
            dtTag = new DataTable();


            try
            {
                SQLiteDataAdapter sda = (new SQLiteDataAdapter(sqlStatement, PSEConn));
                sda.Fill(dtTag);

            }
            catch (Exception ex)
            {
                MessageBox.Show("Error while excecuting SQL statement: " + sqlStatement + "  Exception: " + ex.Message);
                Trace.WriteLine("Error in GetTagId while excecuting SQL Statement: >" + sqlStatement + "<  Exception: " + ex.Message);
            }

            if (dtTag.Rows.Count > 0)
            {

                return Convert.ToInt32(dtTag.Rows[0]["id"]);
            }
            return 0;
        }

        /// <summary>
        /// Builds six strings for a photo from its metadata using the mappings in
        /// pix2gallery2Settings. Slots 0, 1 and 2 collect bare values for TITLE, SUMMARY and
        /// DESCRIPTION, and slots 3, 4 and 5 collect the same values labelled with their
        /// identifier. Each value ends with a comma and a space, and several fields mapped to one
        /// slot follow the settings' order. For example, a SUMMARY field whose row has identifier
        /// xmp:Rating and value 4 adds "4, " to slot 1 and "xmp:Rating= 4, " to slot 4.
        /// </summary>
        public string[] GetPSE2G2Fields(int intItemId, Pix2Gallery2Settings pix2gallery2Settings)
		{
            // Each branch casts its table's value to text so the union has one column type. UNION
            // also drops identical rows, which matters because the string table is queried twice.
            // id is the metadata description id, the key the field mappings use.
            string sqlStatement = string.Format(" SELECT CAST(mst.value as TEXT) AS value, mdt1.identifier AS identifier, mdt1.id AS id " +
                                                                  "FROM media_to_metadata_table mtmt  " +
                                                                  "INNER JOIN  metadata_string_table mst ON mtmt.metadata_id = mst.id  " +
                                                                  "INNER JOIN  metadata_description_table mdt1 ON mst.description_id = mdt1.id " +
                                                                  "WHERE mtmt.media_id = {0} " +
                                                                  "Union " +
                                                                  "SELECT CAST(mit.value AS TEXT) AS value,  mdt1.identifier, mdt1.id " +
                                                                  "FROM media_to_metadata_table mtmt  " +
                                                                  "INNER JOIN  metadata_integer_table mit ON mtmt.metadata_id = mit.id  " +
                                                                  "INNER JOIN  metadata_description_table mdt1 ON mit.description_id = mdt1.id " +
                                                                  "WHERE mtmt.media_id = {0} " +
                                                                  "UNION " +
                                                                  "SELECT CAST(mst.value AS TEXT) AS value, mdt1.identifier, mdt1.id " +
                                                                  "FROM media_to_metadata_table mtmt  " +
                                                                  "INNER JOIN  metadata_string_table mst ON mtmt.metadata_id = mst.id  " +
                                                                  "INNER JOIN  metadata_description_table mdt1 ON mst.description_id = mdt1.id " +
                                                                  "WHERE mtmt.media_id = {0} " +
                                                                  "Union " +
                                                                  "SELECT CAST(mdt.value as TEXT) as value,  mdt1.identifier, mdt1.id " +
                                                                  "FROM media_to_metadata_table mtmt  " +
                                                                  "INNER JOIN metadata_decimal_table mdt ON mtmt.metadata_id = mdt.id  " +
                                                                  "INNER JOIN metadata_description_table mdt1 ON mdt.description_id = mdt1.id " +
                                                                  "WHERE mtmt.media_id = {0} " +
                                                                  "UNION " +
                                                                  "SELECT CAST(mddt.value AS TEXT) AS value,  mdt1.identifier, mdt1.id " +
                                                                  "FROM media_to_metadata_table mtmt  " +
                                                                  "INNER JOIN  metadata_date_time_table mddt ON mtmt.metadata_id = mddt.id  " +
                                                                  "INNER JOIN metadata_description_table mdt1 ON mddt.description_id = mdt1.id " +
                                                                  "WHERE mtmt.media_id = {0}  ;", intItemId);

            DataTable dtGetMediaInfo = new DataTable();

            // On failure the error is shown and the loop below sees no metadata rows; tag lists
            // are still added.
            try
            {
                SQLiteDataAdapter sda = (new SQLiteDataAdapter(sqlStatement, PSEConn));
                sda.Fill(dtGetMediaInfo);

            }
            catch (Exception ex)
            {
                MessageBox.Show("Error while excecuting SQL statement: " + sqlStatement + "  Exception: " + ex.Message);
                Trace.WriteLine("Error in metadata while excecuting SQL Statement: >" + sqlStatement + "<  Exception: " + ex.Message);
            }

            // Slots start empty, so a slot with no mapped field comes back as an empty string.
            string[] strComment = {"", "", "", "", "", ""}; 
       
            

            string strFieldValue = "";

            // Get our list of PSE Fields mapped to gallery fields

            foreach (PseField2Gallery2Field pseField in pix2gallery2Settings.PseField2Gallery2Fields)
            {
                // for each field we find the matching metadata value and put it in the gallery field it belongs to
                foreach (DataRow dr in dtGetMediaInfo.Rows )
                {
                    string strFieldId;
                    strFieldId = null;
                
                  // Mappings are compared with the description id as text. A description with
                  // several values for one photo adds each value.
                  if (pseField.m_id == dr["id"].ToString())
                     {
                        strFieldValue = dr["value"].ToString().Trim();

                  // Gallery field names other than the three below are ignored.
                  switch (pseField.m_gallery2field)
                       {
                           case "TITLE":
                               strComment[0] += strFieldValue + ", ";
                               strComment[3] += dr["identifier"].ToString() + "= " + strFieldValue + ", ";
                       
                               break;
                          case "SUMMARY":
                               strComment[1] += strFieldValue + ", ";
                               strComment[4] += dr["identifier"].ToString() + "= " + strFieldValue + ", ";
                               break;
                          case "DESCRIPTION":
                               strComment[2] += strFieldValue + ", ";
                               strComment[5] += dr["identifier"].ToString() + "= " + strFieldValue + ", ";
                               break;

                         }
                   
                     }

           
                }

                // TAG HANDLER

                // -70 and -75 are hard coded IDs for the album and tag lists of a picture.

                if (pseField.m_id == "-70" || pseField.m_id == "-75")
                {
                    string tagType;
                    string strTags;

                    tagType = "Albums";
                    if (pseField.m_id == "-75")
                    {

                        tagType = "Tags";
                    }
                    // GetTagsList already ends a non-empty list with a comma, so no separator is
                    // added here.
                    strTags = GetTagsList(intItemId, tagType);

                    switch (pseField.m_gallery2field)
                    {

                        case "TITLE":
                            strComment[0] += strTags;
                            strComment[3] += tagType + "= " + strTags;
                            break;
                        case "SUMMARY":
                            strComment[1] += strTags;
                            strComment[4] += tagType + "= " + strTags;
                            break;
                        case "DESCRIPTION":
                            strComment[2] += strTags;
                            strComment[5] += tagType + "= " + strTags;
                            break;
                    }

                }
            }

           return strComment;
		}


        /// <summary>
        /// Adds the name of tag intParentId to strTagNames, then its parent's name, and so on up
        /// the chain. It stops after the tag whose parent is intTopLevelId, so the top tag itself
        /// is not added. Each tag on the way has to exist and the chain has to reach intTopLevelId;
        /// a missing tag leaves the table empty and Rows[0] below throws.
        /// </summary>
        private void WalkTagsList(ref List<string> strTagNames, int intParentId, int intTopLevelId)
        {
            String strSQLTagParent;

            strSQLTagParent = string.Format("Select name, parent_id from tag_table where id = {0} ;", intParentId);
            DataTable dtPlaceTags = new DataTable();


            try
            {
                SQLiteDataAdapter sda = (new SQLiteDataAdapter(strSQLTagParent, PSEConn));
                sda.Fill(dtPlaceTags);

            }
            catch (Exception ex)
            {
                Trace.WriteLine("Error in metadata while excecuting SQL Statement: >" + strSQLTagParent + "<  Exception: " + ex.Message);
            }

            DataRow drPlaceTag = dtPlaceTags.Rows[0];

            intParentId = Convert.ToInt32(drPlaceTag["parent_id"]);

            strTagNames.Add(drPlaceTag["name"].ToString());

            if (intTopLevelId != intParentId)
            {
                WalkTagsList(ref strTagNames, intParentId, intTopLevelId);

            }

        
            return;
    
          
        }

        // Returns a list of tags that are of the type passed in ...

        private string GetTagsList(int intItemId, string strTagType)
		{
            // "Albums" selects collection tags and stops paths at collection_ns, and "Tags"
            // selects user tags and stops at user_ns. The result lists tags directly under the top
            // as bare names and deeper tags as their full path in parentheses. A non-empty result
            // ends with a comma.
            int intTopLevelId = 0;
            int intReturnId = 0;


            DataTable dtFullTagList = new DataTable();
            string strSQLTagList;

            // Overridden because hardcoded types need to be set right for now

            if (strTagType == "Albums")
            {
                strTagType = "'collectio%'";
                intTopLevelId = intCollTopLevelId;
            }
            else if (strTagType == "Tags")
            {
                strTagType = "'user%'";
                intTopLevelId = intUserTopLevelId;
            }


            // The type pattern goes in as a quoted LIKE pattern, and the media id goes in through
            // Format.
            strSQLTagList = string.Format(" SELECT  tag_table.name,tag_table.parent_id FROM tag_to_media_table INNER JOIN tag_table ON tag_to_media_table.tag_id = tag_table.id WHERE  type_name like " + strTagType + " AND tag_to_media_table.media_id = {0}  ;", intItemId);


                try
                {
                    SQLiteDataAdapter sda = (new SQLiteDataAdapter(strSQLTagList, PSEConn));
                    sda.Fill(dtFullTagList);

                }
                catch (Exception ex)
                {
                    Trace.WriteLine("Error in tag_table while excecuting SQL Statement: >" + strSQLTagList + "<  Exception: " + ex.Message);
                }

            string strReturn = "";

                if (dtFullTagList.Rows.Count> 0)
                {
                    List<string> strTagNames = new List<string>();

                    string strObjectBefore = "";
                    string strObjectAfter = "";
                    string strListDelim = "";
                    string strSubjectList = "";

                    foreach (DataRow drPlaceTag in dtFullTagList.Rows)
                    {

                        // parent_id decides the form: a tag directly under the top is added by
                        // name.
                        intReturnId = Convert.ToInt32(drPlaceTag["parent_id"]);

                        if (intTopLevelId == intReturnId)
                        {
                            strReturn += strListDelim + drPlaceTag["name"].ToString();
                            strListDelim = ",";

                        }

                        else
                        {

                            // A deeper tag's path is built child first and then reversed to read
                            // from the top down. For Paris under France under the top, the list is
                            // Paris, France, which is reversed to France, Paris and added as
                            // (France,Paris).
                            strTagNames.Add(drPlaceTag["name"].ToString());

                            WalkTagsList(ref strTagNames, intReturnId, intTopLevelId);

                            strTagNames.Reverse();

                            strSubjectList = "(" + string.Join(",", strTagNames.ToArray()) + ")";
                            // Cleared so the next nested tag starts a fresh path.
                            strTagNames.Clear();

                            strReturn += strObjectBefore + strSubjectList + strObjectAfter;
                            strListDelim = ",";


                        }


                    }


                }


             // Two top-level tags A and B give "A,B", and the trailing comma is added here. No
             // tags give an empty string.
             if (strReturn.Length != 0) 
                 return strReturn + ",";
             else
                 return strReturn;


		}

        /// <summary>
        /// Looks up a metadata description by identifier and returns the first column of the first
        /// matching row, which the callers use as its id. No match gives 0 through Convert.ToInt32
        /// of null, and a failure is shown and also gives 0.
        /// </summary>
        private int  getMetadataId(string metadataIdentifier)
        {
        int MetadataId =  0;
        string sqlStatement= string.Format("SELECT * FROM metadata_description_table WHERE identifier = '{0}';", FormatSQLiteString(metadataIdentifier));

        SQLiteCommand sqlCommand = new SQLiteCommand(sqlStatement, PSEConn);

	        try
	        {
	            MetadataId = Convert.ToInt32(sqlCommand.ExecuteScalar());
	        }
            catch (Exception ex)
            {
                MessageBox.Show("Error while excecuting SQL statement: " + sqlStatement + "  Exception: " + ex.Message);
                Trace.WriteLine("Error in getMetadataId while excecuting SQL Statement: >" + sqlStatement + "<  Exception: " + ex.Message);
            }

        return MetadataId;
		}
	

	int PopulateImageExists(int albumID)
	{
		return 0;
	}

    string CheckGalleryAlbumFromCollectionId(UInt32 intPSEAlbumId)
    {

            

        if (intPSEAlbumId == 0)
        {
            return "";
        }

        string strAlbumName = "";


        string sqlStatement;
        sqlStatement= string.Format("SELECT * FROM tag_table WHERE id = '{0}';", intPSEAlbumId);

            DataTable dtUtil = new DataTable(); 

            GetTagId(sqlStatement, ref dtUtil);

            UInt32 intParentId;

            intParentId = Convert.ToUInt32(dtUtil.Rows[0]["parent_id"]);

            
 	        //First make sure that the Id is valid and that this is not the top level collection
            if (intParentId != 0 && intParentId != intCollTopLevelId)
            {
                strAlbumName = CheckGalleryAlbumFromCollectionId(intParentId);
                if (strAlbumName == "") 
                { 
                    return ""; 
                }

            }
            
            

       
            return "";


        }

    /// <summary>
    /// Re-reads the gallery into gaBase and then rebuilds dtMediaAlbumInfo, in that order because
    /// the rebuild asks gaBase about each photo. The tree and list view change only when
    /// SetCollectionTreeIcons and PopulatePhotoListFromAlbumImageList run again.
    /// </summary>
    public void UpdateImageInfoAfterUploading()
    {
        PopulategaBase();

        PopulateDtMediaAlbumInfo();

      }


    /// <summary>
    /// Rebuilds gaBase from the gallery's album list. It finds the top album (parent 0), maps it to
    /// all three namespace tags, and then loads its images and, recursively, its sub-albums. The
    /// namespace ids have to be set already, so it runs after the id lookups in
    /// PopulateCollectionTree.
    /// </summary>
    private void PopulategaBase()
    {
        Console.WriteLine("PopulategaBase run");

        string galeryBaseAlbumID = "";

        gaBase = new GalleryAlbum();

        // A failed fetch gives an empty list, so no root is found and
        // PopulateGalleryAlbumSubAlbums reports the failure.
        NameValueCollection nvGallery2AlbumListNew = new NameValueCollection(G2int.GetAlbumList() ?? new NameValueCollection());
 
        int intAlbumCount;

        intAlbumCount = Convert.ToInt32(nvGallery2AlbumListNew["album_count"]);

        for (int index = 1; index <= intAlbumCount; index++)
        {
            string strKeyParent;
            string strKeyName;
            string strKeyTitle;

            strKeyParent = "album.parent." + index.ToString();
            strKeyName = "album.name." + index.ToString();
            strKeyTitle = "album.title." + index.ToString();
                
                
            //Find the G2 album id and return it.

            if (nvGallery2AlbumListNew[strKeyParent] == "0")
            {
                galeryBaseAlbumID = nvGallery2AlbumListNew[strKeyName];

                // The album name has to be numeric, or Convert.ToInt32 throws.
                gaBase.AlbumID = Convert.ToInt32( galeryBaseAlbumID);
                gaBase.AlbumTitle = nvGallery2AlbumListNew[strKeyTitle];
                // The root stands for all three tag trees, so its direct sub-albums can match a
                // collection, a smart collection or a user tag by title.
                gaBase.PSEAlbumID = intCollTopLevelId;
                gaBase.AltPSEAlbumID = intSmartCollTopLevelId;
                gaBase.PSETagAlbumID = intUserTopLevelId;
            }
            if (gaBase.AlbumID != 0)
            {
                // In the main iteration because any one match is good enough 
                break;
            }
        }

        PopulateGalleryAlbumImages(gaBase);
        PopulateGalleryAlbumSubAlbums(gaBase);

    }
         /// <summary>
         /// Fills an album's GalleryImages from the gallery's picture list: image_count gives the
         /// count, and image.title.N and image.Caption.N describe each image, numbered from 1.
         /// Titles lose everything from their last dot, so 345.jpg becomes 345 and 1.2.jpg becomes
         /// 1.2, which is the form ImageExists compares with media ids. A title with no dot stays
         /// whole.
         /// </summary>
         private void PopulateGalleryAlbumImages(GalleryAlbum galleryAlbum)
        {
            Console.WriteLine("PopulateGalleryAlbumImages run");

            NameValueCollection nvGalleryAlbum = new NameValueCollection();


            try
            {

                nvGalleryAlbum = new NameValueCollection(G2int.GetPicturesForAlbum(galleryAlbum.AlbumID.ToString()));
            }
            catch (Exception)
            {
                Trace.WriteLine("Error while getting pictures for album: " + galleryAlbum.AlbumID + ", " + galleryAlbum.AlbumTitle);
            }

            int intPictureCount;

            intPictureCount = Convert.ToInt32(nvGalleryAlbum["image_count"]);

            try
            {
                for (int index = 1; index <= intPictureCount; index++)
                {
                    string strKeyPicture;
                    string strKeyCaption;
                    string strKeyTitle;
                    string strKeyExt;
                    GalleryImage giBase;
                    string strTitleVal;

                    strKeyPicture = "image.thumbName." + index.ToString();
                    strKeyCaption = "image.Caption." + index.ToString();
                    strKeyTitle = "image.title." + index.ToString();
                    strKeyExt = "image.forceExtension." + index.ToString();
                    strTitleVal = nvGalleryAlbum[strKeyTitle];
                    int intExtPos = strTitleVal.LastIndexOf('.');
                    if (intExtPos >= 0)
                        strTitleVal = strTitleVal.Remove(intExtPos);
                    galleryAlbum.GalleryImages.Add(giBase = new GalleryImage() { ImageTitle = strTitleVal, ImageCaption = nvGalleryAlbum[strKeyCaption] });
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("An error occurred .");
                Console.WriteLine(e.Message);
            }
        }

        /// <summary>
        /// Fetches the whole album list again for every album and picks the albums listed under
        /// this one. For each it builds a GalleryAlbum, maps it to a tag with the same name under
        /// this album's tag, loads its images and recurses. The root tries the collection, smart
        /// collection and user tag trees in that order, while deeper albums try only their parent's
        /// tag. When no tag matches, PSEAlbumID stays 0 and the lookups are skipped for every album
        /// below it, so the whole branch stays unmapped.
        /// </summary>
        private void PopulateGalleryAlbumSubAlbums(GalleryAlbum galleryAlbum)
        {
            Console.WriteLine("PopulateGalleryAlbumSubAlbums AlbumTitle= " + galleryAlbum.AlbumTitle);
            NameValueCollection nvGalleryColl = new NameValueCollection();

             nvGalleryColl = G2int.GetAlbumList();


             int intAlbumCount;



             if (nvGalleryColl == null)
             {
                 intAlbumCount = 0;
                 MessageBox.Show("Error in Getting Picture List From Gallery Album " + galleryAlbum.AlbumTitle + "\r\nPreviously Uploaded Items Can't be marked");
                 return;
             }
             else
             {
                 intAlbumCount = Convert.ToInt32(nvGalleryColl["album_count"]);
             }


            for (int index = 1; index <= intAlbumCount; index++)
            {
                string strKeyParent;
                string strKeyName;
                string strKeyTitle;

                strKeyParent = "album.parent." + index.ToString();
                strKeyName = "album.name." + index.ToString();
                strKeyTitle = "album.title." + index.ToString();

                // AltPSEAlbumID and PSETagAlbumID take part only when non-zero, which in the tree
                // built here holds for the root alone.
                if (nvGalleryColl[strKeyParent] != galleryAlbum.AlbumID.ToString() &&
                    ( galleryAlbum.AltPSEAlbumID ==0 || nvGalleryColl[strKeyParent] != galleryAlbum.AltPSEAlbumID.ToString())  &&
                    ( galleryAlbum.PSETagAlbumID ==0 || nvGalleryColl[strKeyParent] != galleryAlbum.PSETagAlbumID.ToString())) 
                    continue;


                GalleryAlbum astGSubAlbum;

                astGSubAlbum = new GalleryAlbum()
                {
                    AlbumID = Convert.ToInt32(nvGalleryColl[strKeyName]),
                    AlbumTitle = nvGalleryColl[strKeyTitle]
                };

                if (galleryAlbum.PSEAlbumID != 0)
                {
                    // Tag names have to equal gallery titles exactly. With several matches under
                    // one parent, the first row's id is used.
                    astGSubAlbum.PSEAlbumID = GetTagId(astGSubAlbum.AlbumTitle, galleryAlbum.PSEAlbumID);

                    if (astGSubAlbum.PSEAlbumID == 0 && galleryAlbum.AltPSEAlbumID != 0)
                    {
                        astGSubAlbum.PSEAlbumID = GetTagId(astGSubAlbum.AlbumTitle, galleryAlbum.AltPSEAlbumID);

                    }

                    if (astGSubAlbum.PSEAlbumID == 0 && galleryAlbum.PSETagAlbumID != 0)
                    {
                        astGSubAlbum.PSEAlbumID = GetTagId(astGSubAlbum.AlbumTitle, galleryAlbum.PSETagAlbumID);

                    }

                }

                // Images load before sub-albums, and the album joins its parent's list only after
                // its own subtree is complete.
                PopulateGalleryAlbumImages(astGSubAlbum);
                PopulateGalleryAlbumSubAlbums(astGSubAlbum);

                galleryAlbum.GalleryAlbums.Add(astGSubAlbum);

            }

        }
        /// <summary>
        /// Writes the album tree to the console at four spaces per level: each album's ids, then
        /// its image titles and captions, then its sub-albums.
        /// </summary>
        private void TestOutputGalleryAlbum(GalleryAlbum gaTest, int indent)
        {

            string strSpaces = "";
            for (int i = 0; i < indent; i++)
            {

                strSpaces += "    ";
            }
            Console.WriteLine(strSpaces + "AlbumID: " + gaTest.AlbumID.ToString());
            Console.WriteLine(strSpaces + "AlbumTitle: " + gaTest.AlbumTitle.ToString());
            Console.WriteLine(strSpaces + "PSEAlbumID: " + gaTest.PSEAlbumID.ToString());
            Console.WriteLine(strSpaces + "AltPSEAlbumID: " + gaTest.AltPSEAlbumID.ToString());
          

            if (gaBase.GalleryImages != null)
            {
                Console.WriteLine(strSpaces + " IMAGES");

                int intImageCount;
                intImageCount = gaTest.GalleryImages.Count;


                for (int i = 0; i < intImageCount; i++)
                {
                    Console.WriteLine(strSpaces + "  " + gaTest.GalleryImages[i].ImageTitle + " | " + gaTest.GalleryImages[i].ImageCaption);
                }
            }

            if (gaBase.GalleryAlbums != null)
            {
                
                Console.WriteLine(strSpaces + " SUB ALBUMS");
                int intAlbumCount;
                intAlbumCount = gaTest.GalleryAlbums.Count;

                for (int i = 0; i < intAlbumCount; i++)
                {
              

                    TestOutputGalleryAlbum(gaTest.GalleryAlbums[i], indent + 1);
                }
            }
           
        }


        /// <summary>
        /// Gallery image as read from the picture list. The caption is never null, while the title
        /// is stored as given.
        /// </summary>
        private class GalleryImage
        {
            private string _imageCaption;
            private string _imageTitle;


            public GalleryImage()
            {
                _imageCaption = "";
            }

            public string ImageCaption
            {
                get { return _imageCaption; }
                set
                {
                    if (value == null)
                    {
                        _imageCaption = "";


                    }
                    else
                    {
                        _imageCaption = value;
                    }

                }

                
            }
           

            public string ImageTitle
            {
                get { return _imageTitle; }
                set
                {
                    _imageTitle = value;
                }

            }

      
        }



        /// <summary>
        /// One gallery album with its images and sub-albums, plus the catalog tag ids it stands
        /// for. The constructor sets the lists and the title to non-null values, and AlbumID starts
        /// at 0. PopulategaBase takes a non-zero AlbumID as the sign that the top album was found.
        /// </summary>
        private class GalleryAlbum
        {
            private int _albumID;
            private string _albumTitle;
            private List<GalleryImage> _galleryImages;
            private List<GalleryAlbum> _galleryAlbums;
            private int _pseAlbumID;
            private int _altPSEAlbumID;
            private int _pseTagAlbumID;
           public GalleryAlbum()
            {
                _galleryAlbums =  new List<GalleryAlbum>();
                _galleryImages = new List<GalleryImage>();
                _albumTitle = "";
                _pseAlbumID = 0;
                _altPSEAlbumID = 0;
                _pseTagAlbumID = 0;
           }

            public int AlbumID
            {
                get { return _albumID; }
                set
                {
                    _albumID = value;
                }
                
            }
           

            public string AlbumTitle
            {
                get { return _albumTitle; }
                set
                {
                    if (value == null)
                    {
                        _albumTitle = "";


                    }
                    else
                    {
                        _albumTitle = value;
                    }

                }
            }

            public List<GalleryImage> GalleryImages
            {
                get { return _galleryImages; }
                set
                {
                    _galleryImages = value;
                }

           }

            public List<GalleryAlbum> GalleryAlbums
            {
                get { return _galleryAlbums; }
                set
                {
                    _galleryAlbums = value;
                }

            }
            public int PSEAlbumID
            {
                get { return _pseAlbumID; }
                set
                {
                    _pseAlbumID = value;
                }
            }

            public int AltPSEAlbumID
            {
                get { return _altPSEAlbumID; }
                set
                {
                    _altPSEAlbumID = value;
                }
            }
  
            public int PSETagAlbumID
            {
                get { return _pseTagAlbumID; }
                set
                {
                    _pseTagAlbumID = value;
                }
            }

                       
            /// <summary>
            /// Looks for a media id among the images of the album mapped to tag pseAlbumId. Once an
            /// album's PSEAlbumID matches, only its own images decide and its sub-albums are not
            /// searched. Otherwise each sub-album is searched in order, and the first true ends the
            /// search. Titles are compared as text, so media 345 matches title 345 but not 0345.
            /// </summary>
            public bool ImageExists (int pseImageId, int pseAlbumId)
            {
                
                if (pseAlbumId == PSEAlbumID)
                {
                    for (int i = 0; i < GalleryImages.Count ; i++ )
                    {
                        if (pseImageId.ToString() == GalleryImages[i].ImageTitle) { return true; }
                        
                    }
                    return false;
                }
                else
                {
                    for (int i = 0; i < GalleryAlbums.Count ; i++)
                    {
                        if (GalleryAlbums[i].ImageExists(pseImageId, pseAlbumId)) { return true;  }
                    }
                    return false;
                }
                 
            }


            /// <summary>
            /// Same search keyed by gallery album id. AlbumID.ToString() is never empty, so an
            /// empty id returns false everywhere.
            /// </summary>
            public bool ImageExists(int pseImageId, string galleryAlbumID)
            {
                if (galleryAlbumID == AlbumID.ToString())
                {
                    for (int i = 0; i < GalleryImages.Count; i++)
                    {
                        if (pseImageId.ToString() == GalleryImages[i].ImageTitle) { return true; }

                    }
                    return false;
                }
                else
                {
                    for (int i = 0; i < GalleryAlbums.Count; i++)
                    {
                        if (GalleryAlbums[i].ImageExists(pseImageId, galleryAlbumID)) { return true; }
                    }
                    return false;
                }

            }
            
            
            /// <summary>
            /// Depth-first, and the first match wins. It returns this album's id if the album
            /// stands for the tag through any of its three tag ids, otherwise the first non-empty
            /// result from its sub-albums, otherwise an empty string. A tag id of 0 returns empty
            /// at once, so the unset ids on sub-albums never match.
            /// </summary>
            public string GetGalleryAlbumID (int  pseAlbumID)
            {
                if (pseAlbumID == 0)
                {
                    return "";
                }
                else if (pseAlbumID == PSEAlbumID || pseAlbumID == AltPSEAlbumID || pseAlbumID == PSETagAlbumID)
                {
                    return AlbumID.ToString();
                }
                else
                {
                    for (int i = 0; i < GalleryAlbums.Count; i++)
                    {
                        string galleryAlbumID;
                        galleryAlbumID = GalleryAlbums[i].GetGalleryAlbumID(pseAlbumID);
                        if (galleryAlbumID != "")
                        {
                            return galleryAlbumID;
                        }
                    }
                    return "";
                }
                
            }
        }

       	/// <summary>
       	/// Static, so every PSE6Interface instance and the nested PhotoItemInfo share one
       	/// connection; ConnectToPSEDB on any instance closes and reopens it for all.
       	/// </summary>
       	private static SQLiteConnection PSEConn = new SQLiteConnection();

      /// <summary>
      /// Doubles each single quote so the text can sit inside a single-quoted SQLite literal, for
      /// example Kid's becomes Kid''s. A null argument throws.
      /// </summary>
      public string FormatSQLiteString (string stringToFix)
        {
                 
        stringToFix = stringToFix.Replace("'", "''");


        return stringToFix;
    }

	}
}
