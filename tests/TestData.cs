using System.Linq;
using lite;

// The test classes run one after another: run in parallel under Mono, every test once failed in CI
// with "Method has zero rva" at its first Assert.Equal.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Test data: gives every string column of an entity a short value, so its required rules hold.</summary>
static class Fill
{
    public static T Strings<T>(T entity, string value = "x")
    {
        foreach (var p in entity.GetType().GetProperties().Where(p => p.PropertyType == typeof(string) && p.CanWrite
            && p.IsDefined(typeof(ColumnAttribute), true)))
            p.SetValue(entity, value, null);
        return entity;
    }
}

static class Make
{
    /// <summary>A saved inside user bound to a new employee id.</summary>
    public static BRARORIA.EHR.Library.DatUser User(System.Guid? empID = null)
    {
        var u = NewUser(empID);
        u.Save();
        return u;
    }

    /// <summary>An inside user, not yet saved, that its checks let through.</summary>
    public static BRARORIA.EHR.Library.DatUser NewUser(System.Guid? empID = null)
    {
        var u = Fill.Strings(BRARORIA.EHR.Library.DatUser.New());
        u.LoginName = "u" + System.Guid.NewGuid().ToString("N");
        u.Email = "u@example.com";
        u.EmpID = empID ?? System.Guid.NewGuid();
        return u;
    }
}

static class Web
{
    /// <summary>Sets up, as the web host does, a request whose session holds the signed-in user.</summary>
    public static void SignIn(BRARORIA.EHR.Library.DatUser user)
    {
        System.AppDomain.CurrentDomain.SetData(".appPath", System.AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/') + "/");
        System.AppDomain.CurrentDomain.SetData(".appVPath", "/");
        System.AppDomain.CurrentDomain.SetData(".:!MonoAspNetHostedApp!:.", "yes");
        var context = new System.Web.HttpContext(new System.Web.HttpRequest("", "http://localhost/", ""),
            new System.Web.HttpResponse(new System.IO.StringWriter()));
        var session = new System.Web.SessionState.HttpSessionStateContainer("s", new System.Web.SessionState.SessionStateItemCollection(),
            new System.Web.HttpStaticObjectsCollection(), 20, true, System.Web.HttpCookieMode.UseCookies,
            System.Web.SessionState.SessionStateMode.InProc, false);
        System.Web.SessionState.SessionStateUtility.AddHttpSessionStateToContext(context, session);
        context.Session["User"] = user;
        System.Web.HttpContext.Current = context;
    }
}

/// <summary>A class of the phrase dictionary, a table that no class of the library maps.</summary>
[lite.Table(Name = "DatPhraseClass")]
class PhraseClassRow
{
    [Column] public System.Guid ClassID { get; set; }
    [Column] public string ClassName { get; set; }
}

/// <summary>A phrase of the phrase dictionary.</summary>
[lite.Table(Name = "DatPhrase")]
class PhraseRow
{
    [Column] public System.Guid PhraseID { get; set; }
    [Column] public string PhraseText { get; set; }
    [Column] public string PhraseValue { get; set; }
    [Column] public System.Guid ClassID { get; set; }
    [Column] public bool IsPause { get; set; }
    [Column] public bool IsLock { get; set; }
    [Column] public int Seq { get; set; }
    [Column] public bool IsDefault { get; set; }
}

static class TestData
{
    /// <summary>Calls the entity type's static factory (New, Get, Delete) as its callers do.</summary>
    public static object Call(System.Type type, string name, params object[] args)
    {
        try
        {
            return type.GetMethod(name, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static).Invoke(null, args);
        }
        catch (System.Reflection.TargetInvocationException e)
        {
            throw e.InnerException;
        }
    }

    /// <summary>Saves the entity and returns it.</summary>
    public static T Saved<T>(T entity) where T : BRARORIA.DBModule.BaseEntity
    {
        entity.Save();
        return entity;
    }

    public static string Unique(string prefix, int length = 8)
    {
        return prefix + System.Guid.NewGuid().ToString("N").Substring(0, length);
    }

    /// <summary>A phrase of the class named (the class is added once), with the text and value given.</summary>
    public static System.Guid Phrase(string className, string text, string value = "1")
    {
        using (var db = OpenExpressApp.DB.Utils.DBHelper.CreateDb("ConnString"))
        {
            System.Func<PhraseClassRow> find = () => db.Select<PhraseClassRow>(db.Query().Constrain("ClassName").Equal(className)).FirstOrDefault();
            if (find() == null)
            {
                try
                {
                    db.Insert("DatPhraseClass", new PhraseClassRow { ClassID = System.Guid.NewGuid(), ClassName = className });
                }
                catch (Npgsql.PostgresException)
                {
                    // Another test added the class at the same moment.
                }
            }
            var phrase = new PhraseRow { PhraseID = System.Guid.NewGuid(), PhraseText = text, PhraseValue = value, ClassID = find().ClassID, Seq = 1 };
            db.Insert("DatPhrase", phrase);
            return phrase.PhraseID;
        }
    }
}
