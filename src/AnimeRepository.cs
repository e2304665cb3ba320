using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using ObveLin.Models;
using System.Data.Objects;

/// <summary>
/// MetaData Access Class
/// </summary>
public sealed class AnimeRepository
{
    /// <summary>
    /// Gets an anime with a specific ID
    /// </summary>
    /// <param name="id">Anime ID</param>
    /// <returns>MetaAnime Class Object</returns>
    public MetaAnime GetById(Guid id)
    {
        // Each call opens and disposes its own context; nothing is cached between calls.
        using (AnimeDownloaderContext entity = new AnimeDownloaderContext())
        {
            // Returns null when no anime has this ID.
            return entity.GetMetaAnimes().Where(p => p.ID == id).FirstOrDefault();
        }
    }

    /// <summary>
    /// Gets a list of all saved anime, sorted by title
    /// </summary>
    /// <returns>List<MetaAnime></MetaAnime></returns>
    public List<MetaAnime> GetAll()
    {
        using (AnimeDownloaderContext entity = new AnimeDownloaderContext())
        {
            // ToList runs the query before the context is disposed. A deferred query enumerated
            // after the using block would fail.
            var anime = entity.GetMetaAnimes().OrderBy(p => p.Title).ToList();   
            return anime;
        }
    }

    /// <summary>
    /// Adds An Anime to The Database
    /// </summary>
    /// <param name="anime" />
    public OperationResult Insert(MetaAnime anime)
    {
        try
        {
            using (AnimeDownloaderContext entity = new AnimeDownloaderContext())
            {
                entity.AddMetaAnime(anime);
                // SaveChanges returns how many entries were written, and zero is reported as
                // Failed.
                int results = entity.SaveChanges();
                // verify that we got a result
                if (results > 0)
                    return OperationResult.OK;
                // no
                return OperationResult.Failed;
            }
        }
        catch
        {
            // Any exception, including a constraint violation, becomes Failed with no detail.
            return OperationResult.Failed;
        }
    }

    /// <summary>
    /// Updates an anime with the same GUID...the anime parameter passed must contain 
    /// the old ID of the anime.
    /// </summary>
    /// <param name="anime" />
    /// <returns>
    /// OK, Failed or NOT_FOUND
    /// </returns>
    public OperationResult Update(MetaAnime anime)
   {
       try
       {
          using(AnimeDownloaderContext entity = new AnimeDownloaderContext())
          {    
              // Matched by ID only. The passed object is not attached to this context.
              var existingMeta = entity.GetMetaAnimes().Where(p => p.ID == anime.ID).FirstOrDefault();
              bool notNull = (existingMeta is MetaAnime);
              if (notNull) 
              {
                  // Copies the scalar property values of the passed object onto the tracked
                  // entity.
                  entity.ApplyPropertyChanges(existingMeta.EntityKey.EntitySetName, anime);
                  int results = entity.SaveChanges();
                  // verify that we got a result
                  if (results > 0)
                      return OperationResult.OK;
                  // no
                  return OperationResult.Failed;
              }
              else
              {
                  return OperationResult.NOT_FOUND;
              }
          }
       }
       catch 
       {
           return OperationResult.Failed;
       }
   }

    /// <summary>
    /// Updates an anime list
    /// </summary>
    /// <param name="animes">MetaAnime List</param>
    public OperationResult UpdateRange(List<MetaAnime> animes)
    {
        try
        {

            using(AnimeDownloaderContext entity = new AnimeDownloaderContext())
            {
                // IDs with no stored match are skipped silently. All changes go out in one
                // SaveChanges, so they are written together or not at all.
                int count = animes.Count;
                for (int i = 0; i < count; i++)
                {
                    //Dummy Statement for the dang lambda expression below.....
                    if (i == count - 1) System.Console.Write("");
                    // Copied to a local first, because LINQ to Entities cannot translate a
                    // list-indexer call inside the query.
                    Guid GUID = animes[i].ID;
                    MetaAnime existingMeta = entity.GetMetaAnimes().Where(p => p.ID == GUID).FirstOrDefault();
                    bool notNull = (existingMeta is MetaAnime);
                    if (notNull) 
                    {
                        entity.ApplyPropertyChanges(existingMeta.EntityKey.EntitySetName, animes[i]);
                    }
                }
                // An empty list, or one with no stored matches, writes nothing and returns Failed.
                int results = entity.SaveChanges();
                // verify that we got a result
                if (results > 0)
                    return OperationResult.OK;
                // no
                return OperationResult.Failed;
            }
        }
        catch
        {
            return OperationResult.Failed;
        }
    }
    /// <summary>
    /// Removes the anime from the database with the corresponding GUID
    /// </summary>
    /// <param name="id">Anime ID</param>
    /// <returns>
    /// OK, Failed or NOT_FOUND
    /// </returns>
    public OperationResult DeleteById(Guid id)
    {
        try
        {
            using(AnimeDownloaderContext entity = new AnimeDownloaderContext())
            {
                // Opening the connection explicitly keeps one connection for both the lookup and
                // the delete. Disposing the context closes it.
                if (entity.Connection.State == ConnectionState.Closed)
                {
                    // open the connection
                    entity.Connection.Open();
                }

                var q = entity.GetMetaAnimes().Where(p => p.ID == id).FirstOrDefault();
                bool notNull = (q is MetaAnime);
                if (notNull) 
                {
                    entity.DeleteObject(q);
                    bool failed = entity.SaveChanges() < 0;
                    return failed ? OperationResult.Failed : OperationResult.OK;
                }
                else
                {
                    // Nothing is deleted when the ID is absent.
                    return OperationResult.NOT_FOUND;
                }
            }
        }
        catch
        {
            return OperationResult.Failed;
        }
    }
}
