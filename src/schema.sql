-- The program's tables, applied at every start: each entity set of AnimeDownloaderContext and the
-- licence. The seed adds only what is missing.
CREATE TABLE IF NOT EXISTS "SoftLicense" ("CustomerName" VARCHAR(255) NOT NULL, "Serial" VARCHAR(255) NOT NULL);
CREATE TABLE IF NOT EXISTS "Option" ("Key" TEXT PRIMARY KEY NOT NULL, "Value" TEXT NOT NULL);
CREATE TABLE IF NOT EXISTS "Filter" ("Name" TEXT PRIMARY KEY NOT NULL, "Title" TEXT NOT NULL, "Type" TEXT NOT NULL,
  "Description" TEXT NOT NULL, "Rating" REAL NOT NULL, "IsOnlyShowBookmarks" INTEGER NOT NULL,
  "IsOnlyShownewAnime" INTEGER NOT NULL, "FilterOperator" TEXT NOT NULL, "GenresMustHas" TEXT NOT NULL,
  "GenresMustNotHas" TEXT NOT NULL);
CREATE TABLE IF NOT EXISTS "MetaAnime" ("ID" TEXT PRIMARY KEY NOT NULL, "Title" TEXT NOT NULL, "Link" TEXT,
  "Episodes" INTEGER NOT NULL, "Type" TEXT, "Year" TEXT, "Rating" TEXT, "Categories" TEXT, "Description" TEXT, "Image" TEXT);
CREATE TABLE IF NOT EXISTS "Bookmark" ("ID" TEXT PRIMARY KEY NOT NULL);
CREATE TABLE IF NOT EXISTS "DownloadHistory" ("ID" TEXT PRIMARY KEY NOT NULL);
CREATE TABLE IF NOT EXISTS "NewAnime" ("ID" TEXT PRIMARY KEY NOT NULL);
CREATE TABLE IF NOT EXISTS "OtherValue" ("ID" TEXT PRIMARY KEY NOT NULL);

INSERT OR IGNORE INTO "Option" ("Key", "Value") VALUES
  ('ProxyUsername', ''), ('ProxyPassword', ''), ('ProxyIP', ''), ('ProxyPort', ''), ('SaveTo', ''),
  ('IsMakeDirectoryBaseOnAnimeName', 'False'), ('IsAutoCheckForUpdate', 'False'), ('IsShutdownWhenDone', 'False'),
  ('IsAutomaticUpdateAnimeList', 'False'), ('IsMinimizeToTray', 'False'), ('IsHighlightDownloadedEps', 'False'),
  ('IsAutomaticCheckBookmarks', 'False'), ('NumTasksRunInQueue', '1'), ('Connections', '1'),
  ('IsConfirmExitApp', 'False'), ('IsConfirmRemoveTask', 'False'), ('SpeedLimit', '-200');

-- The catalogue the program starts with; the details window fills the rest in from each Link.
INSERT OR IGNORE INTO "MetaAnime" ("ID", "Title", "Link", "Episodes") VALUES
  ('6f1c2a9e-3b1d-4c55-9a43-0d2f6b8e7a11', 'Cowboy Bebop', 'http://anidb.net/anime/23', 26),
  ('a2d4e6f8-1b3c-4d5e-8f90-1a2b3c4d5e6f', 'Mushishi', 'http://www.anime-katalog.example/anime/mushishi', 26);
