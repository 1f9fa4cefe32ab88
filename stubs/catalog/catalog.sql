-- Stand-in for a Photoshop Elements 6.0 catalog (the SQLite file that the Elements program writes,
-- which can't be had here). It holds just the tables and columns that src/PSE6Interface.cs reads,
-- with sample collections, a smart collection, tags and photos. Build it from the project root:
--   rm -f stubs/catalog/catalog.psedb && sqlite3 stubs/catalog/catalog.psedb ".param set @photos '$PWD/stubs/catalog/photos'" ".read stubs/catalog/catalog.sql"
-- @photos is the folder of the sample pictures; the photo dates are counted back from the build day.

CREATE TABLE volume_table (id INTEGER PRIMARY KEY, drive_path_if_builtin TEXT, serial TEXT);
CREATE TABLE media_table (id INTEGER PRIMARY KEY, filename_search_index TEXT, volume_id INTEGER,
    full_filepath TEXT, search_date_begin TEXT);
CREATE TABLE tag_table (id INTEGER PRIMARY KEY, name TEXT, parent_id INTEGER, sibling_index INTEGER, type_name TEXT);
CREATE TABLE tag_to_media_table (tag_id INTEGER, media_id INTEGER, media_index INTEGER);
CREATE TABLE version_stack_to_media_table (version_stack_id INTEGER, media_id INTEGER, media_index INTEGER);
CREATE TABLE metadata_description_table (id INTEGER PRIMARY KEY, identifier TEXT, data_type TEXT,
    can_have_multiple_items INTEGER);
CREATE TABLE media_to_metadata_table (media_id INTEGER, metadata_id INTEGER);
CREATE TABLE metadata_string_table (id INTEGER PRIMARY KEY, description_id INTEGER, value TEXT);
CREATE TABLE metadata_integer_table (id INTEGER PRIMARY KEY, description_id INTEGER, value INTEGER);
CREATE TABLE metadata_decimal_table (id INTEGER PRIMARY KEY, description_id INTEGER, value REAL);
CREATE TABLE metadata_date_time_table (id INTEGER PRIMARY KEY, description_id INTEGER, value TEXT);

INSERT INTO volume_table VALUES (1, @photos, 'SAMPLE-VOLUME');

-- Namespace roots (parent 0), then collections, the smart collection and the tags under them.
INSERT INTO tag_table VALUES
    (1, 'collection_ns', 0, 0, 'collection_ns'),
    (2, 'smartcollect_ns', 0, 1, 'smartcollect_ns'),
    (3, 'user_ns', 0, 2, 'user_ns'),
    (4, 'Hidden', 0, 3, 'hidden'),
    (10, 'Vacation', 1, 0, 'collection'),
    (11, 'Alps', 10, 0, 'collection'),
    (12, 'Birthday', 1, 1, 'collection'),
    (20, 'Last 6 Months', 2, 0, 'smartcollect'),
    (30, 'People', 3, 0, 'user_people'),
    (31, 'Anna', 30, 0, 'user_people'),
    (32, 'Places', 3, 1, 'user_places'),
    (33, 'France', 32, 0, 'user_places'),
    (34, 'Paris', 33, 0, 'user_places'),
    (35, 'Events', 3, 2, 'user_event'),
    (36, 'Birthday Party', 35, 0, 'user_event');

INSERT INTO media_table VALUES
    (1, 'beach.jpg', 1, '/beach.jpg', strftime('%Y%m%dT%H%M%S', 'now', 'localtime', '-3 days')),
    (2, 'mountains.jpg', 1, '/mountains.jpg', strftime('%Y%m%dT%H%M%S', 'now', 'localtime', '-20 days')),
    (3, 'portrait.jpg', 1, '/portrait.jpg', strftime('%Y%m%dT%H%M%S', 'now', 'localtime', '-40 days')),
    (4, 'cake.jpg', 1, '/cake.jpg', strftime('%Y%m%dT%H%M%S', 'now', 'localtime', '-60 days')),
    (5, 'snow.jpg', 1, '/snow.jpg', strftime('%Y%m%dT%H%M%S', 'now', 'localtime', '-400 days')),
    (6, 'park.jpg', 1, '/park.jpg', strftime('%Y%m%dT%H%M%S', 'now', 'localtime', '-90 days')),
    (7, 'hidden.jpg', 1, '/hidden.jpg', strftime('%Y%m%dT%H%M%S', 'now', 'localtime', '-5 days'));

INSERT INTO tag_to_media_table VALUES
    (10, 1, 0), (10, 6, 0), (10, 7, 0), (4, 7, 0),
    (11, 2, 0), (11, 3, 0),
    (12, 4, 0), (12, 5, 0),
    (31, 1, 0), (31, 3, 0), (34, 6, 0), (36, 4, 0);

INSERT INTO version_stack_to_media_table VALUES (1, 2, 0);

INSERT INTO metadata_description_table VALUES
    (1, 'xmp:Rating', 'integer_type', 0),
    (2, 'tiff:ImageDescription', 'string_type', 0),
    (3, 'album:notes', 'string_type', 0),
    (4, 'tiff:Make', 'string_type', 0),
    (5, 'exif:FNumber', 'decimal_type', 0),
    (6, 'exif:DateTimeOriginal', 'date_time_type', 0),
    (7, 'thumbnail', 'blob_type', 0);

-- Value ids are distinct across the value tables, since media_to_metadata_table joins them by id.
INSERT INTO metadata_integer_table VALUES
    (101, 1, 5), (102, 1, 4), (103, 1, 3), (104, 1, 2), (105, 1, 0), (106, 1, 1), (107, 1, 5);
INSERT INTO metadata_string_table VALUES
    (201, 2, 'Sunset at the beach'), (202, 2, 'Snowy peaks'), (203, 2, 'Anna in the Alps'),
    (204, 2, 'Birthday cake'), (206, 2, 'Morning in the park'),
    (211, 3, 'Warm evening'), (213, 3, 'Taken by Tom'), (214, 3, 'Ten candles'),
    (221, 4, 'Canon'), (222, 4, 'Nikon');
INSERT INTO metadata_decimal_table VALUES (301, 5, 2.8), (302, 5, 8.0);
INSERT INTO metadata_date_time_table VALUES (401, 6, '2024-07-04T15:30:00');

INSERT INTO media_to_metadata_table VALUES
    (1, 101), (2, 102), (3, 103), (4, 104), (5, 105), (6, 106), (7, 107),
    (1, 201), (2, 202), (3, 203), (4, 204), (6, 206),
    (1, 211), (3, 213), (4, 214),
    (1, 221), (2, 222), (1, 301), (2, 302), (1, 401);
