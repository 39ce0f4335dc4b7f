using System.Linq;
using lite;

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
        var u = Fill.Strings(BRARORIA.EHR.Library.DatUser.New());
        u.LoginName = "u" + System.Guid.NewGuid().ToString("N");
        u.Email = "u@example.com";
        u.EmpID = empID ?? System.Guid.NewGuid();
        u.Save();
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
