using System.CodeDom.Compiler;
using System.Data.Objects;
using System.Data.EntityClient;
using ObveLin.Models;

public sealed class AnimeDownloaderContext : ObjectContext
{
    public AnimeDownloaderContext()
        : base("name=ENTITY_CONNECTION_NAME", "ObveLinEntities")
    {
    }

    public AnimeDownloaderContext(string connectionString)
        : base(connectionString, "ObveLinEntities")
    {
    }

    public AnimeDownloaderContext(EntityConnection connection)
        : base(connection, "ObveLinEntities")
    {
    }


    public ObjectQuery<Bookmark> GetBookmarks()
    {
        return _Bookmark  ?? (_Bookmark = CreateQuery<Bookmark>("[Bookmark]"));
    }
    [GeneratedCode("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
    private ObjectQuery<Bookmark> _Bookmark;

    public ObjectQuery<DownloadHistory> GetDownloadHistories()
    {
        return _DownloadHistory  ?? (_DownloadHistory = CreateQuery<DownloadHistory>("[DownloadHistory]"));
    }
    [GeneratedCode("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
    private ObjectQuery<DownloadHistory> _DownloadHistory;

    public ObjectQuery<Filter> GetFilters()
    {
        return _Filter  ?? (_Filter = CreateQuery<Filter>("[Filter]"));
    }
    [GeneratedCode("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
    private ObjectQuery<Filter> _Filter;

    public ObjectQuery<MetaAnime> GetMetaAnimes()
    {
        return _MetaAnime  ?? (_MetaAnime = CreateQuery<MetaAnime>("[MetaAnime]"));
    }
    [GeneratedCode("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
    private ObjectQuery<MetaAnime> _MetaAnime;

    public ObjectQuery<NewAnime> GetNewAnimes()
    {
        return _NewAnime  ?? (_NewAnime = CreateQuery<NewAnime>("[NewAnime]"));
    }
    [GeneratedCode("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
    private ObjectQuery<NewAnime> _NewAnime;

    public ObjectQuery<Option> GetOptions()
    {
        return _Option  ?? (_Option = CreateQuery<Option>("[Option]"));
    }
    [GeneratedCode("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
    private ObjectQuery<Option> _Option;

    public ObjectQuery<OtherValue> GetOtherValues()
    {
        return _OtherValue  ?? (_OtherValue = CreateQuery<OtherValue>("[OtherValue]"));
    }
    [GeneratedCode("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
    private ObjectQuery<OtherValue> _OtherValue;

    [GeneratedCode("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
    public void AddBookmark(Bookmark bookmark)
    {
        base.AddObject("Bookmark", bookmark);
    }

    [GeneratedCode("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
    public void AddDownloadHistory(DownloadHistory downloadHistory)
    {
        base.AddObject("DownloadHistory", downloadHistory);
    }

    [GeneratedCode("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
    public void AddFilter(Filter filter)
    {
        base.AddObject("Filter", filter);
    }

    [GeneratedCode("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
    public void AddMetaAnime(MetaAnime metaAnime)
    {
        base.AddObject("MetaAnime", metaAnime);
    }

    [GeneratedCode("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
    public void AddNewAnime(NewAnime newAnime)
    {
        base.AddObject("NewAnime", newAnime);
    }

    [GeneratedCode("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
    public void AddOption(Option option)
    {
        base.AddObject("Option", option);
    }

    [GeneratedCode("System.Data.Entity.Design.EntityClassGenerator", "4.0.0.0")]
    public void AddOtherValue(OtherValue otherValue)
    {
        base.AddObject("OtherValue", otherValue);
    }
}
